/*
 * Keeps at most one open instance of each creator window through a lazily created singleton. Each
 * show method either brings an existing window forward or creates one. On creation it subscribes a
 * FormClosed handler that nulls the field, so the next call builds a fresh window. OrarPreview
 * windows are built by the caller and only registered here.
 */
using BelroRio.MainElementWindows;
using System;
using System.Windows.Forms;

namespace BelroRio
{
    public class WindowManager
    {
        private EcusonCreator ecusonCreator;
        private OrarCreator orarCreator;
        private OrarPreview orarPreview;
        private EtichetaCreator etichetaCreator;
        private PlansaCreator plansaCreator;

        private static WindowManager instance;

        public static WindowManager getInstance()
        {
            // The result is not assigned here because the private constructor stores itself in
            // instance.
            if (instance == null) new WindowManager();
            return instance;
        }


        private WindowManager()
        {
            instance = this;
        }


        #region Start windows
        public EtichetaCreator showEtichetaCreator()
        {
            // A non-null field means the window has not closed yet, because closing nulls it. Show
            // and Focus bring it back to the front.
            if(etichetaCreator != null)
            {
                
                etichetaCreator.Show();
                etichetaCreator.Focus();
            } else
            {
                etichetaCreator = new EtichetaCreator();
                etichetaCreator.Show();
                // Without this handler the field would keep pointing at a closed, disposed form.
                etichetaCreator.FormClosed += clearEticheta;
            }

            return etichetaCreator;
        }

        public EcusonCreator showEcusonCreator()
        {
            if (ecusonCreator != null)
            {
                ecusonCreator.Show();
                ecusonCreator.Focus();
            } else
            {
                ecusonCreator = new EcusonCreator();
                ecusonCreator.Show();
                ecusonCreator.FormClosed += clearEcuson;
            }
            return ecusonCreator;
        }



        public OrarCreator showOrarCreator()
        {
            if (orarCreator != null)
            {
                orarCreator.Show();
                orarCreator.Focus();
            }
            else
            {
                orarCreator = new OrarCreator();
                orarCreator.Show();
                orarCreator.FormClosed += clearOrar;
            }
            return orarCreator;
        }

        public PlansaCreator showPlansaCreator()
        {
            if (plansaCreator != null)
            {
                plansaCreator.Show();
                plansaCreator.Focus();
            }
            else
            {
                plansaCreator = new PlansaCreator();
                plansaCreator.Show();
                plansaCreator.FormClosed += clearPlansa;
            }
            return plansaCreator;
        }

        public void registerOrarPreview(OrarPreview windowRef)
        {
            // Registering the same window again shows and focuses it. A different window while one
            // is registered throws ArgumentException. With none registered, the window is simply
            // stored.
            if(orarPreview != null)
            {
                if(windowRef == orarPreview)
                {
                    orarPreview.Show();
                    orarPreview.Focus();
                } else
                {
                    throw new ArgumentException("Cannot register two windows of this type!");
                }
            }

            orarPreview = windowRef;

            // The same handler is attached again on each re-registration of the same window.
            orarPreview.FormClosed += clearOrarPreview;
        }
        #endregion


        #region Clears

        /// <summary>
        /// Each clear handler ignores its arguments and nulls its field, so the matching show
        /// method creates a new window next time.
        /// </summary>
        private void clearOrarPreview(object sender, FormClosedEventArgs e)
        {
            orarPreview = null;
        }

        private void clearEticheta(object sender, FormClosedEventArgs e)
        {
            etichetaCreator = null;
        }

        private void clearEcuson(object sender, FormClosedEventArgs e)
        {
            ecusonCreator = null;
        }

        private void clearOrar(object sender, FormClosedEventArgs e)
        {
            orarCreator = null;
        }

        private void clearPlansa(object sender, FormClosedEventArgs e)
        {
            plansaCreator = null;
        }
        #endregion
    }
}
