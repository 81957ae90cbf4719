/*
 * Stores a first and last name and joins them last name first, adding a space only when the last
 * name is non-empty.
 */
using System;

namespace BelroRio.DataTools
{
    public class Elev
    {
        public String firstName { get; set; }
        public String lastName { get; set; }

        public String name
        {
            get
            {
                return lastName + (lastName != "" ? " " : "") + firstName;
            }
        }

    }
}
