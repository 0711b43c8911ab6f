/*
 * Holds a name and a full control name, set through the properties or the two-argument
 * constructor.
 */
using System;


namespace Briraria.WebKart.AddOnsProvider
{
    public class ModuleAddOnControlMetaData
    {
        public String Name { get; set; }
        public String FullControlName { get; set; }

        /// <summary>
        /// Leaves both properties null until they are assigned.
        /// </summary>
        public ModuleAddOnControlMetaData()
        {
        }

        public ModuleAddOnControlMetaData(String name, String fullControlName)
        {
            this.Name = name;
            this.FullControlName = fullControlName;
        }
    }
}
