/*
 * Describes an add-on module: its names, resource strings, and lists of control metadata grouped
 * as user-level, admin-level or not-in-menu.
 */
using System.Collections.Generic;

namespace Briraria.WebKart.AddOnsProvider
{
    public interface IAddOnModule
    {
        /// <summary>
        /// The only settable member; every other member here is read-only.
        /// </summary>
        string ConnectonString { get; set; }

        string ModuleName { get; }

        string ModuleFarsiName { get; }

        List<ModuleAddOnControlMetaData> ModuleUserLevelControls { get; }

        List<ModuleAddOnControlMetaData> ModuleAdminLevelControls { get; }

        List<ModuleAddOnControlMetaData> ModuleNotInMenuControls { get; }

        List<string> ModuleResources { get; }
    }
}
