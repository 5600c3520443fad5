/*
 * Menu and tab handlers for the main form. Nearly every view menu item selects one tab page by its
 * Name, and page contents are built by ShowSelectedTab, which maps the selected page's Name to
 * that page's fill method. tabControl1_Selected and the refresh handler both end in
 * ShowSelectedTab, so a page is filled when it becomes selected and again after a fresh inventory
 * query. The health properties handler calls the health fill method itself after its modal dialog
 * closes. Help items open a modal about box or hand an address or a local document to the shell.
 */
namespace MivaTo {
   using System;
   using System.Reflection;
   using System.IO;
   using System.Windows.Forms;
   using System.Xml.Serialization;
   using Microsoft.Win32;

   using ClosedXML.Excel;

   public partial class FMain : System.Windows.Forms.Form {

      #region Menu Eventhandler

      /// <summary>
      /// Selecting by name needs the string to match a page's Name exactly, including case.
      /// TabControl.SelectTab throws when no page has that name. Selecting the page that is already
      /// shown changes nothing, so no Selected event and no refill follow.
      /// </summary>
      private void PartiontoolStripMenuItem_Click(System.Object sender, System.EventArgs e) {
         // m is read once so that the Started and Exit lines carry the same method name. The
         // IsDebugEnabled checks mean the string concatenation and the Debug call happen only when
         // debug logging is on.
         System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

         // This handler loads no data itself. Filling the page is left to ShowSelectedTab, which
         // runs from tabControl1_Selected when that handler is attached to the control's Selected
         // event.
         this.TabPages.SelectTab("tabvPartition");

          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }
      }

      private void NetworktoolStripMenuItem1_Click(System.Object sender, System.EventArgs e) {
         System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

         this.TabPages.SelectTab("tabvNetwork");

          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }
      }

      private void toolStripMenuItem2_Click(System.Object sender, System.EventArgs e) {
         System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

         this.TabPages.SelectTab("tabvCD");

          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }
      }

      private void toolStripMenuItem3_Click(object sender, EventArgs e) {
         System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

         this.TabPages.SelectTab("tabvUSB");

          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }
      }

      private void SnapshotToolStripMenuItem_Click(System.Object sender, System.EventArgs e) {
         System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

         this.TabPages.SelectTab("tabvSnapshot");

          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }
      }

      private void vMToolsToolStripMenuItem_Click(System.Object sender, System.EventArgs e) {
         System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

         this.TabPages.SelectTab("tabvTools");

          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }
      }

      private void vSourceStripMenuItem_Click(object sender, EventArgs e) {
         System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

         this.TabPages.SelectTab("tabvSource");

          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }
      }

      private void vClusterStripMenuItem_Click(System.Object sender, System.EventArgs e) {
         System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

         this.TabPages.SelectTab("tabvCluster");

          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }
      }

      private  void vRPToolStripMenuItem_Click(object sender, EventArgs e) {
         System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

         this.TabPages.SelectTab("tabvRP");

          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }
      }

      private void vHostToolstripMenuItem_Click(System.Object sender, System.EventArgs e) {
         System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

         this.TabPages.SelectTab("tabvHost");

          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }
      }


      private void vHBAToolStripMenuItem_Click(System.Object sender, System.EventArgs e) {
         System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

         this.TabPages.SelectTab("tabvHBA");

          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }
      }

      private void NICToolStripMenuItem_Click(System.Object sender, System.EventArgs e) {
         System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

         this.TabPages.SelectTab("tabvNIC");

          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }
      }

      private void vSwitchToolStripMenuItem_Click(System.Object sender, System.EventArgs e) {
         System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

         this.TabPages.SelectTab("tabvSwitch");

          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }
      }

      private void dvSwitchtoolStripMenuItem_Click(object sender, EventArgs e) {
         System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

         // The distributed switch and port pages use a tabdv prefix rather than tabv, and
         // ShowSelectedTab matches these exact strings, so a page rename must change both places
         // together.
         this.TabPages.SelectTab("tabdvSwitch");

          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }
      }
      private void vConsoleToolStripMenuItem_Click(System.Object sender, System.EventArgs e) {
         System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

         // This item targets the page named tabvSC_VMK, and ShowSelectedTab maps that name to
         // TabPagevSC_VMK.
         this.TabPages.SelectTab("tabvSC_VMK");

          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }
      }


      private void vPortToolStripMenuItem_Click(System.Object sender, System.EventArgs e) {
         System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

         this.TabPages.SelectTab("tabvPort");

          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }
      }

      private void dvPorttoolStripMenuItem_Click(object sender, EventArgs e) {
         System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

         this.TabPages.SelectTab("tabdvPort");

          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }
      }

      private void DatastoreToolStripMenuItem_Click(System.Object sender, System.EventArgs e) {
         System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

         this.TabPages.SelectTab("tabvDatastore");

          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }
      }
      private void licenseToolStripMenuItem_Click_1(object sender, EventArgs e) {
         System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

         this.TabPages.SelectTab("tabvLicense");

          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }
      }

      private void multiPathToolStripMenuItem_Click(object sender, EventArgs e) {
         System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

         this.TabPages.SelectTab("tabvMultiPath");

          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }
      }
      #endregion

      #region Pages Eventhandler

      private void refreshToolStripMenuItem_Click(object sender, EventArgs e) {
         System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

          // The wait cursor doubles as a busy flag. Once it is set below, a later click that finds
          // it still set returns here at once, without querying and without writing the Exit log
          // line; such a click can be delivered by the DoEvents call below.
          if (this.Cursor == Cursors.WaitCursor) {
              return;
          }

         this.Cursor = Cursors.WaitCursor;

         // A new wait form is created on every refresh and stored in the PleaseWait field,
         // replacing any earlier reference.
         PleaseWait = new FWait();
         PleaseWait.Show();
         // DoEvents processes pending window messages so the wait form paints before the blocking
         // query starts on this thread. It also lets other queued input run, which is why the
         // cursor check above is needed.
         System.Windows.Forms.Application.DoEvents();

         // The query runs synchronously on the UI thread, so the form does not respond to input
         // until it returns.
         QuerySDKInventory();
         // The status text uses local time in year/month/day order with a 24-hour clock. It is
         // stamped after the query completes, not when the query began.
         StatusLastRefresh.Text = "Last refresh: " + Convert.ToDateTime(DateTime.Now.ToLocalTime()).ToString("yyyy/MM/dd HH:mm:ss");

         // Refresh repaints the new caption, but the form is closed right after, so the caption is
         // visible only for a moment.
         PleaseWait.Text = "MivaTo: Processing data. Please wait.....";
         PleaseWait.Refresh();
         PleaseWait.Close();

         // Rebuilds only the page currently selected from the freshly queried data; no other page
         // is touched here.
         ShowSelectedTab();

          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }
      }

      private void HealthPropertiesToolStripMenuItem_Click(object sender, EventArgs e) {
         System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

         // The properties dialog is modal, so the following lines run only once it closes. Its
         // DialogResult is not checked, so the health page is rebuilt whether the dialog was
         // accepted or cancelled.
         FHealthCheckProperties h = new FHealthCheckProperties();
         h.ShowDialog();

         this.TabPages.SelectTab("tabvHealth");
         // This direct call is needed because SelectTab raises no change when the health page is
         // already selected. Without it, the page would not be rebuilt after the dialog closes.
         TabPagevHealth();

          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }
      }

      private void HealthCheckToolStripMenuItem_Click(object sender, EventArgs e) {
         System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

         // Unlike the properties item, this one only selects the page and leaves filling it to the
         // selection path.
         this.TabPages.SelectTab("tabvHealth");

          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }
      }

      #endregion

      #region Help Menu Items Click

      private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e) {
          System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

         // The about box is shown modally, so the main form is blocked until it closes.
         AboutBox f = new AboutBox();
         f.ShowDialog();

          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }
      }


      private void CheckForUpdatestoolStripMenu_Click(object sender, EventArgs e) {
          System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

          // Process.Start hands the address to the shell, which opens it with the default handler.
          // Any exception is discarded, and the handler finishes normally.
          try {
              System.Diagnostics.Process.Start("http://www.updates.example/inventory/version");
          } catch {
          }

          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }
      }

      private void twittertoolStripMenuItem_Click(object sender, EventArgs e) {
         System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

         // This follows the same pattern as the update check: the shell opens the address, and any
         // failure is silently discarded.
         try {
            System.Diagnostics.Process.Start("http://www.twitter.com/example_account");
         } catch {
         }

          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }
      }

      private void documentationToolStripMenuItem_Click(object sender, EventArgs e ) {
         System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

         try {
            // The path joins the running executable's directory to the file name, so the document
            // is expected beside the program. The shell opens it with whatever application is
            // associated with its extension. A missing file or a missing association ends in the
            // empty catch.
            System.Diagnostics.Process.Start(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\mivato.pdf");
         } catch {
         }

          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }
      }
      #endregion

      private void tabControl1_Selected(object sender, System.Windows.Forms.TabControlEventArgs e) {
         System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

         // The event argument is not used, because ShowSelectedTab reads the current selection
         // from the control itself.
         ShowSelectedTab();

          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }
      }

      /// <summary>
      /// Dispatches on the Name of the selected page: the matching page's Show is called, and then
      /// its fill method builds the content. Names are compared with ordinal, case-sensitive string
      /// equality, in order, until one matches. A page whose Name matches no branch gets no fill
      /// call, and only the log lines run. SelectedTab is null when the control has no pages, and
      /// reading its Name would then throw, so at least one page must exist.
      /// </summary>
      private void ShowSelectedTab() {
         System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Started");
          }

         // Each branch pairs a page field with its fill method. A new page needs a branch whose
         // string equals that page's Name, or it will never be filled here.
         if (this.TabPages.SelectedTab.Name == "tabvInfo") {
            this.tabvInfo.Show();
            TabPagevInfo();
         } else if (this.TabPages.SelectedTab.Name == "tabvCPU") {
            this.tabvCPU.Show();
            TabPagevCPU();
         } else if (this.TabPages.SelectedTab.Name == "tabvMemory") {
            this.tabvMemory.Show();
            TabPagevMemory();
         } else if (this.TabPages.SelectedTab.Name == "tabvDisk") {
            this.tabvDisk.Show();
            TabPagevDisk();
         } else if (this.TabPages.SelectedTab.Name == "tabvPartition") {
            this.tabvPartition.Show();
            TabPagevPartition();
         } else if (this.TabPages.SelectedTab.Name == "tabvNetwork") {
            this.tabvNetwork.Show();
            TabPagevNetwork();
         } else if (this.TabPages.SelectedTab.Name == "tabvCD") {
            this.tabvCD.Show();
            TabPagevCD();
         } else if (this.TabPages.SelectedTab.Name == "tabvUSB") {
            this.tabvUSB.Show();
            TabPagevUSB();
         } else if (this.TabPages.SelectedTab.Name == "tabvSnapshot") {
            this.tabvSnapshot.Show();
            TabPagevSnapshot();
         } else if (this.TabPages.SelectedTab.Name == "tabvTools") {
            this.tabvTools.Show();
            TabPagevTools();
         } else if (this.TabPages.SelectedTab.Name == "tabvRP") {
            this.tabvRP.Show();
            TabPagevRP();
         } else if (this.TabPages.SelectedTab.Name == "tabvSource") {
            this.tabvSource.Show();
            TabPagevSource();
         } else if (this.TabPages.SelectedTab.Name == "tabvCluster") {
            this.tabvCluster.Show();
            TabPagevCluster();
         } else if (this.TabPages.SelectedTab.Name == "tabvHost") {
            this.tabvHost.Show();
            TabPagevHost();
         } else if (this.TabPages.SelectedTab.Name == "tabvHBA") {
            this.tabvHBA.Show();
            TabPagevHBA();
         } else if (this.TabPages.SelectedTab.Name == "tabvNIC") {
            this.tabvNIC.Show();
            TabPagevNIC();
         } else if (this.TabPages.SelectedTab.Name == "tabvSwitch") {
            this.tabvSwitch.Show();
            TabPagevSwitch();
         } else if (this.TabPages.SelectedTab.Name == "tabdvSwitch") {
            this.tabdvSwitch.Show();
            TabPagedvSwitch();
         } else if (this.TabPages.SelectedTab.Name == "tabvPort") {
            this.tabvPort.Show();
            TabPagevPort();
         } else if (this.TabPages.SelectedTab.Name == "tabdvPort") {
            this.tabdvPort.Show();
            TabPagedvPort();
         } else if (this.TabPages.SelectedTab.Name == "tabvSC_VMK") {
            this.tabvSC_VMK.Show();
            TabPagevSC_VMK();
         } else if (this.TabPages.SelectedTab.Name == "tabvDatastore") {
            this.tabvDatastore.Show();
            TabPagevDatastore();
         } else if (this.TabPages.SelectedTab.Name == "tabvMultiPath") {
            this.tabvMultiPath.Show();
            TabPagevMultiPath();
         } else if (this.TabPages.SelectedTab.Name == "tabvLicense") {
            this.tabvLicense.Show();
            TabPagevLicense();
         }  else if (this.TabPages.SelectedTab.Name == "tabvFileInfo") {
            this.tabvFileInfo.Show();
            TabPagevFileInfo();
         } else if (this.TabPages.SelectedTab.Name == "tabvHealth") {
            this.tabvHealth.Show();
            TabPagevHealth();
         }

          // This line is reached for every selection, including names that match no branch, so the
          // Exit line alone does not show that a page was filled.
          if (logger.IsDebugEnabled) {
              logger.Debug(m.Name + " Exit");
          }

      }
   }

}
