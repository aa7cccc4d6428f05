// Stand-in for FairyGUI's packages and object factory: a plain replacement for the UI framework,
// which can't be had here. A package is one plain XML file in the output's Resources folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using FairyGUI.Utils;

namespace FairyGUI.Utils
{
    public class XML
    {
        public XML(XElement element)
        {
            this.element = element;
        }

        public XElement element { get; }
    }
}

namespace FairyGUI
{
    public static class UIConfig
    {
        public static string defaultFont = string.Empty;
    }

    public static class UIObjectFactory
    {
        private static readonly Dictionary<string, Type> extensions = new Dictionary<string, Type>();

        public static void SetPackageItemExtension(string url, Type type)
        {
            extensions[url] = type;
        }

        // The class bound to the item's URL, else the plain class of the item's kind.
        internal static GComponent NewObject(string url, string extention)
        {
            if (extensions.TryGetValue(url, out Type type))
                return (GComponent)Activator.CreateInstance(type);
            if (extention == "Button")
                return new GButton();
            if (extention == "ProgressBar")
                return new GProgressBar();
            return new GComponent();
        }
    }

    public class UIPackage
    {
        private static readonly Dictionary<string, UIPackage> packages = new Dictionary<string, UIPackage>();
        private readonly Dictionary<string, XElement> items;
        private readonly string id;

        private UIPackage(XElement description)
        {
            id = (string)description.Attribute("id");
            items = description.Elements("component").ToDictionary(c => (string)c.Attribute("id"));
        }

        public static UIPackage AddPackage(string assetPath)
        {
            XElement description = XElement.Load(Path.Combine(AppContext.BaseDirectory, "Resources", assetPath + ".xml"));
            UIPackage package = new UIPackage(description);
            packages[package.id] = packages[(string)description.Attribute("name")] = package;
            return package;
        }

        public static GObject CreateObject(string pkgName, string resName)
        {
            UIPackage package = packages[pkgName];
            return package.Create(package.items.Values.First(i => (string)i.Attribute("name") == resName));
        }

        // A URL is "ui://" followed by the package's id (8 letters) and the item's id.
        public static GObject CreateObjectFromURL(string url)
        {
            UIPackage package = packages[url.Substring(5, 8)];
            return package.Create(package.items[url.Substring(13)]);
        }

        private GObject Create(XElement item)
        {
            GComponent obj = UIObjectFactory.NewObject("ui://" + id + (string)item.Attribute("id"), (string)item.Attribute("extention"));
            obj.name = (string)item.Attribute("name");
            obj.ConstructFromXML(new XML(item));
            return obj;
        }

        // A child of a display list: a component of this package by its item id, or a plain object.
        internal static GObject CreateChild(XElement e)
        {
            switch (e.Name.LocalName)
            {
                case "component":
                    UIPackage package = packages.Values.First(p => p.items.ContainsKey((string)e.Attribute("src")));
                    return package.Create(package.items[(string)e.Attribute("src")]);
                case "text":
                    return new GTextField();
                case "loader":
                    return new GLoader();
                case "graph":
                    return new GGraph();
                case "group":
                    return new GGroup();
                case "movieclip":
                    return new GMovieClip();
                case "list":
                    return new GList();
                default:
                    return new GImage();
            }
        }
    }
}
