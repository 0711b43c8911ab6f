/*
 * Discovers add-on modules with MEF and records which resources each one declares. LoadAddOns
 * builds a catalog from the application's own assembly plus each DLL in the given folder that
 * matches the add-on file pattern, and composes it into a static container shared by every
 * instance. Once composition succeeds, each exported IAddOnModule is created in turn, given the
 * application connection string, and its resource names are stored under its assembly file name in
 * a static dictionary. IsRegisteredAddOnResource later maps a requested path back to the module
 * that declared it. LoadAddOns must run first, because the container stays null and the resource
 * map stays empty until then.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition;
using System.Data.SqlClient;
using System.Data.OleDb;
using Briraria.WebKart.AddOnsProvider;
using Briraria.WebKart.Domain;


namespace WebKart
{
    [Export(typeof(AddOnsManager))]
    public class AddOnsManager
    {
        /// <summary>
        /// Static, so Global.AddOnsManager and any other instance see the same container; it is
        /// null until LoadAddOns assigns it.
        /// </summary>
        private static CompositionContainer _container;
        /// <summary>
        /// Keys are module assembly file names and values are resource file names; registering the
        /// same name twice appends it again rather than merging.
        /// </summary>
        private static Dictionary<string, List<string>> _moduleResources = new Dictionary<string, List<string>>();

        public CompositionContainer Container
        {
            get
            {
                return _container;
            }
        }

        public void LoadAddOns(string binFolder)
        {
            AggregateCatalog aggregateCatalog = new AggregateCatalog();
            aggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(Global).Assembly));
            try
            {
                // If the folder is missing or unreadable, the empty catch below swallows the error
                // and only the host assembly is cataloged, so the site still starts with no
                // add-ons.
                string[] addOnAssemblyFiles = Directory.GetFiles(binFolder, "Briraria.WebKart.AddOns.*.dll");
                foreach (var addOnAssemblyFile in addOnAssemblyFiles)
                {
                    //Load Each Assembly into aggregate Catalog
                    aggregateCatalog.Catalogs.Add(new AssemblyCatalog(addOnAssemblyFile));
                }
            }
            catch { }

            //First register all exports            
            _container = new CompositionContainer(aggregateCatalog);

            //Then compose parts and inject them to imports
            try
            {
                // A CompositionException skips resource loading entirely, so the resource map
                // stays empty and every lookup returns an empty string.
                _container.ComposeParts(this);

                //Succeesfully loaded all assemblies, now load resources of each assembly
                LoadAddOnsResourcesAndSetConnectionStrings();
            }
            catch (CompositionException)
            {
            }
        }

        public void RegisterAddOnResource(string addOnModuleName, string resourceName)
        {
            if (_moduleResources.ContainsKey(addOnModuleName))
            {
                _moduleResources[addOnModuleName].Add(resourceName);
            }
            else
            {
                _moduleResources.Add(addOnModuleName, new List<string> { resourceName });
            }
        }

        public string IsRegisteredAddOnResource(string resourceName)
        {
            string fName = System.IO.Path.GetFileName(resourceName);
            // Only the file name is compared, so "~/a/b/Report.aspx" and "Report.aspx" both find a
            // module that lists "Report.aspx"; when several modules list it the first dictionary
            // entry wins, and no match returns string.Empty instead of null.
            return _moduleResources.Where(module => module.Value.Contains(fName)).Select(module => module.Key).FirstOrDefault() ?? string.Empty;
        }

        private void LoadAddOnsResourcesAndSetConnectionStrings()
        {
            try
            {
                // Goes through the Global instance's Container, which returns the same static
                // _container that LoadAddOns just built.
                IEnumerable<Lazy<IAddOnModule>> addOnModules = Global.AddOnsManager.Container.GetExports<IAddOnModule>();
                foreach (var addOnModule in addOnModules)
                {
                    // Reading Value creates the module part; an exception from any module jumps to
                    // the outer catch and skips the modules after it.
                    var module = addOnModule.Value;
                    module.ConnectonString = BrirariaDbConnection.CreatedConnectionSting().WinkartConnectionString;
                    // CodeBase is a file URI; GetFileName keeps only the DLL name, and that name
                    // becomes the key for this module's resources.
                    string moduleName = Path.GetFileName(module.GetType().Assembly.CodeBase);
                    RegisterModuleResources(module, moduleName);
                }
            }
            catch
            {
                //Can't Get Resource for a Module....
            }
        }

        private void RegisterModuleResources(IAddOnModule module, string moduleName)
        {
            foreach (string resource in module.ModuleResources)
            {
                RegisterAddOnResource(moduleName, resource);
            }
        }
    }
}
