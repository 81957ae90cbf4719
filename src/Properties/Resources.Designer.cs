namespace BelroRio.Properties {
    /// <summary>
    ///   O clasă de resurse fortemente tipizată, pentru căutarea șirurilor localizate etc.
    /// </summary>
    // Generată automat de clasa StronglyTypedResourceBuilder
    // prin intermediul unui instrument, cum ar fi ResGen sau Visual Studio.
    // Pentru a adăuga sau elimina un membru, editați fișierul .ResX, apoi rulați din nou ResGen
    // cu opțiunea /str sau recompilați-vă proiectul VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returnează instanța ResourceManager în cache utilizată de această clasă.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BelroRio.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Înlocuiește proprietatea CurrentUICulture a thread-ului curent pentru toate
        ///   căutările de resurse utilizând această clasă de resurse fortemente tipizată.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
    }
}
