namespace MivaTo
{
    using System.Collections.Concurrent;
    using System.Data.HashFunction;
    using System.DirectoryServices;
    using System.Reactive.Linq;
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
    using MivaTo.CpuId;
    using MivaTo.Events;
    using MivaTo.IP2Location;
    using MivaTo.MaxMind;
    using MivaTo.Resources.Language;
    using MivaTo.Util;
    using VMware.Vim;
    using log4net.Core;
}
