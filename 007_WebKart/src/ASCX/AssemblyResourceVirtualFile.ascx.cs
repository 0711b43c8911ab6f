/*
 * Exposes a manifest resource inside an add-on assembly in the bin directory as a virtual file.
 * Open splits the app-relative path on '/'. A two-part path such as ~/Ctl.ascx is resolved through
 * the add-ons manager. A longer path names the assembly and resource directly:
 * ~/App_Resource/Addon.dll/Addon.Ctl.ascx gives assembly Addon.dll and resource Addon.Ctl.ascx.
 */
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;
using System;

namespace WebKart.ASCX
{
    public class AssemblyResourceVirtualFile : VirtualFile
    {
        string path;

        public AssemblyResourceVirtualFile(string virtualPath)
            : base(virtualPath)
        {
            path = VirtualPathUtility.ToAppRelative(virtualPath);
        }

        public override System.IO.Stream Open()
        {
            
            String[] parts = path.Split('/');
            String assemblyPath, resourceName;
            if (parts.Length == 2)
            {
                var fileNameWithExtention = Path.GetFileName(parts[1]);
                assemblyPath = Global.AddOnsManager.IsRegisteredAddOnResource(fileNameWithExtention);
                // The resource name is the assembly file name without extension plus the requested
                // file: a manager result of Addon.dll and a file of Ctl.ascx give Addon.Ctl.ascx.
                resourceName = Path.GetFileNameWithoutExtension(assemblyPath) + "." + fileNameWithExtention;
            }
            else
            {
                assemblyPath = parts[2];
                resourceName = parts[3];
            }
            
            // The assembly name is relative, so it is rooted in the bin directory before loading.
            assemblyPath = Path.Combine(HttpRuntime.BinDirectory, assemblyPath);
            var assembly = Assembly.LoadFile(assemblyPath);
            if (assembly != null)
            {
                var stream = assembly.GetManifestResourceStream(resourceName);
                // Mono's page compiler writes an invalid #line for markup that is not a disk file, so an add-on's
                // control is compiled without line pragmas.
                if (stream != null && resourceName.EndsWith(".ascx", StringComparison.OrdinalIgnoreCase))
                    stream = new MemoryStream(Encoding.UTF8.GetBytes(Regex.Replace(new StreamReader(stream).ReadToEnd(),
                        @"<%@\s*Control\b(?![^>]*LinePragmas)", "<%@ Control LinePragmas=\"false\"", RegexOptions.IgnoreCase)));
                // This is null when the assembly holds no resource by that name.
                return stream;
            }
            return null;
        }
    }
}
