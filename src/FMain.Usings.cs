namespace MivaTo
{
    using System.Collections.Concurrent;
    using System.DirectoryServices;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Web.UI;
    using System.Windows.Forms;
    using System.Xml.XPath;
    using ClosedXML.Excel;
    using log4net;
    using log4net.Appender;
    using log4net.Repository.Hierarchy;
    using log4net.Layout;
    using Microsoft.Win32;
    using Newtonsoft.Json;
    using log4net.Core;
}
