/*
 * Serves add-on resources in place of disk files. A path counts as a resource when its
 * app-relative form starts with ~/App_Resource/ (case-insensitive) or when the add-ons manager
 * returns a non-empty value for it. Such paths always report as existing, open as
 * AssemblyResourceVirtualFile and get no cache dependency. Every other path goes to the base
 * provider.
 */
using System.Collections;
using System.Web;
using System.Web.Caching;
using System.Web.Hosting;
using System;

namespace WebKart.ASCX
{
    public class AddOnsAssemblyResourceProvider : VirtualPathProvider
    {
        bool IsAppResourcePath(string virtualPath)
        {
            String checkPath = VirtualPathUtility.ToAppRelative(virtualPath);           
            return checkPath.StartsWith("~/App_Resource/", StringComparison.InvariantCultureIgnoreCase)
                || (!string.IsNullOrEmpty(Global.AddOnsManager.IsRegisteredAddOnResource(virtualPath)));
        }
        public override bool FileExists(string virtualPath)
        {
            return
                IsAppResourcePath(virtualPath)
                || base.FileExists(virtualPath);
        }
        public override VirtualFile GetFile(string virtualPath)
        {
            if (IsAppResourcePath(virtualPath))
                return new AssemblyResourceVirtualFile(virtualPath);
            return base.GetFile(virtualPath);
        }

       
        public override CacheDependency GetCacheDependency(string virtualPath, IEnumerable virtualPathDependencies, DateTime utcStart)
        {
            // A null dependency ties no cache entry to any file on disk.
            if (IsAppResourcePath(virtualPath))
                return null;
            return base.GetCacheDependency(virtualPath, virtualPathDependencies, utcStart);
        }
    }
}
