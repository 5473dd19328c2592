/*
 * Defines the object tree that XmlSerializer maps to and from a dashboard XML document whose root
 * element is DashBoard. The root holds a list of editions, each edition holds a list of platforms,
 * and each platform holds optional sections. Many of those sections wrap a single Link, whose
 * attributes carry display text, a location and launch options. DashBoard and Edition also keep
 * the current selection and raise PropertyChanged when it is set, so bound views can follow which
 * edition and platform are chosen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace DashBoardGenerator
{
    /// <summary>
    /// Represents the application binding.
    /// </summary>
    [Serializable]
    [XmlRoot("DashBoard")]
    public class DashBoard : INotifyPropertyChanged
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the root before
        /// filling its properties. EditionCollection stays null unless the document supplies an
        /// Editions element.
        /// </summary>
        public DashBoard()
        {
        }

        #region Public Properties

        /// <summary>
        /// Written as one Editions element whose children are Edition elements; each child is read
        /// back into a new Edition.
        /// </summary>
        [XmlArray("Editions")]
        public Editions EditionCollection { get; set; }

        /// <summary>
        /// Backing field for SelectedEdition; the shown code assigns it only in the setter, so each
        /// change goes through the notification.
        /// </summary>
        Edition selectedEdition;
        public Edition SelectedEdition
        {
            get { return selectedEdition; }
            // Raises PropertyChanged on every assignment, even when the same edition is assigned
            // again. Because the property is public and read-write, XmlSerializer also writes it
            // as a SelectedEdition element and assigns it on load.
            set
            {
                selectedEdition = value;
                OnPropertyChanged("SelectedEdition");
            }
        }
        #endregion Public Properties
        #region INotifyPropertyChanged methods
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        #region Private Methods
        private void OnPropertyChanged(string propertyName)
        {
            // The event field is null while no handler is attached, and invoking it then would
            // throw NullReferenceException.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }

    [Serializable]
    public class Title
    {
        public Title()
        {

        }
        /// <summary>
        /// Read as attributes of the Title element; a missing attribute leaves the property null.
        /// </summary>
        [XmlAttribute]
        public string TitleName { get; set; }

        [XmlAttribute]
        public string Foreground { get; set; }

        #region PropertyChanged methods
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        #region Private Methods
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }

    [Serializable]
    public class Edition : INotifyPropertyChanged
    {
        public Edition()
        {
        }

        /// <summary>
        /// Current platform of this edition, assigned through SelectedPlatform.
        /// </summary>
        Platform selectedPlatform;

        #region Public Properties
        [XmlAttribute]
        public string Name { get; set; }

        Platforms platforms;
        public Platforms Platforms
        {
            get { return platforms; }
            // Unlike SelectedPlatform, assigning a new list here raises no PropertyChanged, so a
            // bound view sees it only when it reads the property again.
            set
            {
                platforms = value;
            }

        }
        [XmlAttribute]
        public string SelectedBackground { get; set; }

        /// <summary>
        /// Read from a Links element whose children are Link elements.
        /// </summary>
        public Links<Link> Links { get; set; }
        public Platform SelectedPlatform
        {
            get
            {
                return selectedPlatform;
            }
            // Notifies under the name SelectedPlatform so bindings on this edition refresh; the
            // value is not checked against the Platforms list.
            set
            {
                selectedPlatform = value;
                OnPropertyChanged("SelectedPlatform");
            }
        }

        #endregion Public Properties
        #region INotifyPropertyChanged methods
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        #region Private Methods
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }

    [Serializable]
    public class ReleaseNotes
    {
        public ReleaseNotes()
        {

        }
        public Link Link { get; set; }
    }
    [Serializable]
    public class ReadMe
    {
        public ReadMe()
        {
        }

        public Link Link { get; set; }
    }
    [Serializable]
    public class Documentation
    {
        public Documentation()
        {
        }
        /// <summary>
        /// Each part is an optional child element; if it is missing from the document, the property
        /// stays null.
        /// </summary>
        public ReadMe ReadMe { get; set; }
        public ReleaseNotes ReleaseNotes { get; set; }
        public OnlineDocumentation OnlineDocumentation { get; set; }


    }
    [Serializable]
    public class Link
    {
        public Link()
        { }
        /// <summary>
        /// Every Link property is an XML attribute, so a Link element carries no child content, and
        /// each attribute left out keeps its type's default.
        /// </summary>
        [XmlAttribute]
        public string DisplayName { get; set; }
        [XmlAttribute]
        public string Content { get; set; }

        [XmlAttribute]
        public string ButtonContent { get; set; }

        [XmlAttribute]
        public string Location { get; set; }

        [XmlAttribute]

        public string Argument { get; set; }

        [XmlAttribute]
        public string ToolTip { get; set; }
        /// <summary>
        /// Parsed as an integer; a value that is not a whole number makes deserialization fail with
        /// InvalidOperationException, and an absent attribute leaves 0.
        /// </summary>
        [XmlAttribute]
        public int CanSourceBtnVisible { get; set; }
        /// <summary>
        /// Boolean attributes accept the xs:boolean forms true, false, 1 or 0; when absent they
        /// stay false.
        /// </summary>
        [XmlAttribute]
        public bool CreateNoWindow { get; set; }
        [XmlAttribute]
        public bool IsAdminAccess { get; set; }
    }
    /// <summary>
    /// Typed list restricted to Link and its subclasses; its public parameterless constructor lets
    /// XmlSerializer create it when a Links element appears.
    /// </summary>
    [Serializable]
    public class Links<T> : List<T> where T : Link
    {
        public Links()
        {

        }
    }
    [Serializable]
    public class Platform
    {
        [XmlAttribute]
        public string Name { get; set; }
        /// <summary>
        /// Each section below is an optional child element of Platform; a section missing from the
        /// document leaves its property null, so callers must check before reading its Link.
        /// </summary>
        public LocalSamples LocalSamples { get; set; }
        public OnlineSamples OnlineSamples { get; set; }
        public LocateOnDisk LocateOnDisk { get; set; }
        public UtilityLink UtilityLink { get; set; }
        public OnlineDocumentation OnlineDocumentation { get; set; }
        public LocalDocumentation LocalDocumentation { get; set; }
        public LocateSource LocateSource { get; set; }
        public Title Title { get; set; }
        public Features Features { get; set; }
        public Image Image { get; set; }
        public Links<Link> Links { get; set; }
        public ReadMe ReadMe { get; set; }
        public ReleaseNotes ReleaseNotes { get; set; }
        /// <summary>
        /// Nests a second Links list under a BuildManager element, separate from the platform's own
        /// Links.
        /// </summary>
        public BuildManager BuildManager { get; set; }
        public Feature Feature { get; set; }
        public WhatsNew WhatsNew { get; set; }
        public PlatformNotAvailableInfo PlatformNotAvailableInfo { get; set; }
        public OnlineProducts OnlineProducts { get; set; }
        public DownloadTrial DownloadTrial { get; set; }
    }

    [Serializable]
    public class PlatformNotAvailableInfo
    {
        [XmlAttribute]
        public string Information { get; set; }
    }

    /// <summary>
    /// Serialized through its items: a Features element holding Feature elements, each with a
    /// FeatureContent attribute.
    /// </summary>
    [Serializable]
    public class Features : List<Feature>
    {
        public Feature Feature { get; set; }
    }
    [Serializable]
    public class Feature
    {
        [XmlAttribute]
        public string FeatureContent { get; set; }
    }
    [Serializable]
    public class WhatsNew
    {
        public WhatsNew()
        {

        }
        public Link Link { get; set; }
    }

    [Serializable]
    public class Image
    {
        /// <summary>
        /// Only the file name is stored; resolving it to an actual image is left to whoever reads
        /// this property.
        /// </summary>
        [XmlAttribute]
        public string FileName { get; set; }
    }
    [Serializable]
    public class Platforms : List<Platform>
    {

    }
    [Serializable]
    public class Editions : List<Edition>
    {
        public Editions()
        {
        }
        public Edition Edition { get; set; }
    }
    [Serializable]
    public class Product
    {
        [XmlAttribute]
        public string Name { get; set; }

        public Link Link { get; set; }
    }
    [Serializable]
    public class Products : List<Product>
    {
    }
    [Serializable]
    public class LocalSamples
    {
        public Link Link { get; set; }
    }

    [Serializable]
    public class OnlineSamples
    {
        public OnlineSamples()
        {

        }
        public Link Link { get; set; }
    }
    [Serializable]
    public class OnlineProducts
    {
        /// <summary>
        /// Here Link is a plain string attribute, not a nested Link element as in most other
        /// sections, so it carries no display name or launch options.
        /// </summary>
        [XmlAttribute]
        public string Link { get; set; }
    }
    [Serializable]
    public class XBAPOnlineSamples
    {
        public XBAPOnlineSamples()
        {

        }
        public Link Link { get; set; }
    }

    [Serializable]
    public class LocateOnDisk
    {
        public LocateOnDisk()
        {

        }

        public Link Link { get; set; }
    }

    [Serializable]
    public class LocateSource
    {
        public LocateSource()
        {

        }
        public Link Link { get; set; }
    }

    [Serializable]
    public class UtilityLink
    {
        public UtilityLink()
        {

        }
        public Link Link { get; set; }
    }
    [Serializable]
    public class OnlineDocumentation
    {
        public OnlineDocumentation()
        {

        }
        public Link Link { get; set; }
        /// <summary>
        /// Documentation sections can hold a single Link, a Links list, or both; each is an
        /// independent optional child element.
        /// </summary>
        public Links<Link> Links { get; set; }
        public Feature Feature { get; set; }
    }
    [Serializable]
    public class LocalDocumentation
    {
        public LocalDocumentation()
        {

        }
        public Link Link { get; set; }
        public Links<Link> Links { get; set; }
        public Feature Feature { get; set; }
    }
    [Serializable]
    public class DownloadTrial
    {
        public DownloadTrial()
        {

        }
        /// <summary>
        /// Like OnlineProducts, this stores the link as a plain string attribute rather than a Link
        /// element.
        /// </summary>
        [XmlAttribute]
        public string Link { get; set; }
    }

}
