// Stand-in for Unity Addressables (UnityEngine.AddressableAssets): assets load from the Unity stand-in's Resources folder, a missing one as a blank placeholder; its subfolders are the labels.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.AddressableAssets.ResourceLocators;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.ResourceManagement.ResourceLocations;

namespace UnityEngine.AddressableAssets.ResourceLocators
{
    public interface IResourceLocator
    {
        IEnumerable<object> Keys { get; }
    }
}

namespace UnityEngine.AddressableAssets
{
    public static class Addressables
    {
        static readonly List<IResourceLocator> s_Locators = new List<IResourceLocator>();

        // Filled once InitializeAsync has ended.
        public static IEnumerable<IResourceLocator> ResourceLocators => s_Locators;

        public static AsyncOperationHandle<IResourceLocator> InitializeAsync()
        {
            return AsyncOperation<IResourceLocator>.Start("InitializeAsync", () =>
            {
                FolderLocator locator = s_Locators.OfType<FolderLocator>().FirstOrDefault();
                if (locator == null)
                {
                    locator = new FolderLocator(Resources.Folder);
                    s_Locators.Add(locator);
                }
                return locator;
            });
        }

        // The locations under a label: the assets in the subfolder of that name.
        public static AsyncOperationHandle<IList<IResourceLocation>> LoadResourceLocationsAsync(object key, Type type = null)
        {
            string label = key as string;
            // The type argument is ignored here, so every asset under the label is listed.
            // Addressables itself keeps only the locations whose resource type matches.
            return AsyncOperation<IList<IResourceLocation>>.Start("LoadResourceLocationsAsync " + label, () =>
                new FolderLocator(Resources.Folder).Locations(label));
        }

        public static AsyncOperationHandle<TObject> LoadAssetAsync<TObject>(object key)
        {
            string address = key as string;
            return AsyncOperation<TObject>.Start(address, () =>
            {
                if (string.IsNullOrEmpty(address))
                {
                    throw new ArgumentException("Invalid address: " + key);
                }
                string path = new FolderLocator(Resources.Folder).PathOf(address);
                Object asset = Resources.Load(path, typeof(TObject));
                return (TObject)(object)asset;
            });
        }

        public static void Release<TObject>(AsyncOperationHandle<TObject> handle)
        {
            // Only flags the handle as released and leaves the asset loaded, whereas Addressables
            // drops a reference and unloads the asset once no reference remains.
            handle.Release();
        }
    }

    // What the folder holds: each asset by its path without extension, by its bare name, and its folder as its label.
    internal class FolderLocator : IResourceLocator
    {
        class Location : IResourceLocation
        {
            public string PrimaryKey { get; set; }
        }

        readonly List<string> _paths = new List<string>();

        internal FolderLocator(string folder)
        {
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                {
                    if (!file.EndsWith(".meta", StringComparison.OrdinalIgnoreCase))
                    {
                        string relative = file.Substring(folder.Length).TrimStart('/', '\\').Replace('\\', '/');
                        _paths.Add(Path.ChangeExtension(relative, null));
                    }
                }
            }
        }

        public IEnumerable<object> Keys => _paths
            .Concat(_paths.Select(p => p.Substring(p.LastIndexOf('/') + 1)))
            .Concat(_paths.Where(p => p.Contains('/')).Select(p => p.Substring(0, p.LastIndexOf('/'))))
            .Distinct();

        internal IList<IResourceLocation> Locations(string label)
        {
            return _paths.Where(p => label != null && p.StartsWith(label + "/", StringComparison.Ordinal))
                .Select(p => (IResourceLocation)new Location { PrimaryKey = p })
                .ToList();
        }

        internal string PathOf(string address)
        {
            return _paths.Contains(address) ? address : _paths.FirstOrDefault(p => p.Substring(p.LastIndexOf('/') + 1) == address) ?? address;
        }
    }
}
