/*
 * Fills two grids on the main form with data read through VISDK: a one-row grid with the connected
 * server's about information, and a grid with one row per cluster in VISDK's cluster inventory.
 * Both methods rebuild only when their tab's refresh flag is set; otherwise they just report the
 * current row count. A rebuild clears the grid, refills it, then sorts ascending on the previously
 * sorted column or on the name column. Each property is read in its own try block, so a failed
 * read leaves only that cell null. The cluster grid also gains runtime columns for custom
 * attributes and tags.
 */
using ClosedXML.Excel;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Resources;
using System.Security.Principal;
using System.Security.Cryptography.X509Certificates;
using System.Web.Services.Protocols;
using Vim25Api;
using System.Net.Security;
using System.Reflection.Emit;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MivaTo {
   public partial class FMain : Form {
      /// <summary>
      /// Shows the connected server's about data as a single grid row. The status bar always ends
      /// up showing the row count, whether or not the grid is rebuilt.
      /// </summary>
      private void TabPagevSource() {
         MethodBase currentMethod = MethodBase.GetCurrentMethod();
         if (logger.IsDebugEnabled) {
            logger.Debug(currentMethod.Name + " Started");
         }

         // When no refresh is pending, the grid keeps its rows from the last build and only the
         // counter is updated. This avoids calling the server again each time the tab is shown.
         if (!TabPagevSource_Refresh_data) {
            StatusGridCounter.Text = dataGridvSource.RowCount.ToString() + " rows";
            if (logger.IsDebugEnabled) {
               logger.Debug(currentMethod.Name + " Exit");
            }

            return;
         }

         // The flag is cleared before the grid is refilled. Repeat calls then take the early
         // return until some other code sets the flag again.
         TabPagevSource_Refresh_data = false;
         // Pending window messages are handled first, so the form repaints before the wait cursor
         // and the slower rebuild begin.
         Application.DoEvents();
         Cursor = Cursors.WaitCursor;
         // Only rows are removed. Columns defined on the grid stay in place.
         dataGridvSource.Rows.Clear();
         int index = 0;
         // The filter icon is shown or hidden to match the filter state, even though this grid is
         // not filtered.
         StatusFilter.Visible = FilterClass.ShowFilterIcon();
         // Only one row is ever added, at index 0, so the counter below reads "1 rows".
         dataGridvSource.Rows.Add();
         // This is the one about property read without its own try block.
         dataGridvSource.Rows[index].Cells["vSourceName"].Value = VISDK._sic.about.name;

        // Each about property gets its own try block. If VISDK._sic, its about object or a single
        // property read throws, only that cell becomes null and the rest of the row is still
        // filled.
        try {
           dataGridvSource.Rows[index].Cells["vSourceApiType"].Value = VISDK._sic.about.apiType;
        } catch {
           dataGridvSource.Rows[index].Cells["vSourceApiType"].Value = null;
        }

        try {
           dataGridvSource.Rows[index].Cells["vSourceAPIVersion"].Value = VISDK._sic.about.apiVersion;
        } catch {
           dataGridvSource.Rows[index].Cells["vSourceAPIVersion"].Value = null;
        }

        try {
           dataGridvSource.Rows[index].Cells["vSourceVersion"].Value = VISDK._sic.about.version;
        } catch {
           dataGridvSource.Rows[index].Cells["vSourceVersion"].Value = null;
        }

        try {
           dataGridvSource.Rows[index].Cells["vSourcePatchLevel"].Value = VISDK._sic.about.patchLevel;
        } catch {
           dataGridvSource.Rows[index].Cells["vSourcePatchLevel"].Value = null;
        }

        try {
           dataGridvSource.Rows[index].Cells["vSourceBuild"].Value = VISDK._sic.about.build;
        } catch {
           dataGridvSource.Rows[index].Cells["vSourceBuild"].Value = null;
        }

        try {
           dataGridvSource.Rows[index].Cells["vSourceFullname"].Value = VISDK._sic.about.fullName;
        } catch {
           dataGridvSource.Rows[index].Cells["vSourceFullname"].Value = null;
        }

        try {
           dataGridvSource.Rows[index].Cells["vSourceProductName"].Value = VISDK._sic.about.licenseProductName;
        } catch {
           dataGridvSource.Rows[index].Cells["vSourceProductName"].Value = null;
        }

        try {
           dataGridvSource.Rows[index].Cells["vSourceProductVersion"].Value = VISDK._sic.about.licenseProductVersion;
        } catch {
           dataGridvSource.Rows[index].Cells["vSourceProductVersion"].Value = null;
        }

        try {
           dataGridvSource.Rows[index].Cells["vSourceOSType"].Value = VISDK._sic.about.osType;
        } catch {
           dataGridvSource.Rows[index].Cells["vSourceOSType"].Value = null;
        }

        try {
           dataGridvSource.Rows[index].Cells["vSourceProductLine"].Value = VISDK._sic.about.productLineId;
        } catch {
           dataGridvSource.Rows[index].Cells["vSourceProductLine"].Value = null;
        }

        try {
           dataGridvSource.Rows[index].Cells["vSourceVendor"].Value = VISDK._sic.about.vendor;
        } catch {
           dataGridvSource.Rows[index].Cells["vSourceVendor"].Value = null;
        }

        // The server value comes from VISDK itself rather than from the about object, so it is set
        // without a guard.
        dataGridvSource.Rows[index].Cells["vSourceVISDKServer"].Value = VISDK.Server;

        try {
           dataGridvSource.Rows[index].Cells["vSourceVISDKUUID"].Value = VISDK._sic.about.instanceUuid;
        } catch {
           dataGridvSource.Rows[index].Cells["vSourceVISDKUUID"].Value = null;
        }

        // index now equals the number of rows added, which is always 1 here.
        ++index;
        dataGridvSource.AutoResizeColumns();
         // The user's chosen sort column is kept across rebuilds, but the direction is always
         // reset to ascending. When nothing has been sorted yet, the name column is used.
         string sortedColumnName = "vSourceName";
         if (dataGridvSource.SortedColumn != null) {
            sortedColumnName = dataGridvSource.SortedColumn.Name;
         }

         dataGridvSource.Sort(dataGridvSource.Columns[sortedColumnName], ListSortDirection.Ascending);
         StatusGridCounter.Text = index.ToString() + " rows";
         if (logger.IsDebugEnabled) {
            logger.Debug(currentMethod.Name + " Number of rows: " + index.ToString());
         }

         Cursor = Cursors.Default;
         if (logger.IsDebugEnabled) {
            logger.Debug(currentMethod.Name + " Exit");
         }
      }

      /// <summary>
      /// Rebuilds the cluster grid from VISDK's cluster inventory. It first adds any missing
      /// custom-attribute and tag columns, then adds one row per cluster that passes the filter. It
      /// follows the same refresh-flag, clear, sort and count pattern as the source grid.
      /// </summary>
      private void TabPagevCluster() {
         MethodBase currentMethod = MethodBase.GetCurrentMethod();
         if (logger.IsDebugEnabled) {
            logger.Debug(currentMethod.Name + " Started");
         }

         // With no pending refresh, the rows from the last build stay as they are and only the
         // counter is rewritten.
         if (!TabPagevCluster_Refresh_data) {
            StatusGridCounter.Text = dataGridvCluster.RowCount.ToString() + " rows";
            if (logger.IsDebugEnabled) {
               logger.Debug(currentMethod.Name + " Exit");
            }

            return;
         }

         TabPagevCluster_Refresh_data = false;
         Application.DoEvents();
         Cursor = Cursors.WaitCursor;
         // Rows.Clear keeps every column, including custom-field and tag columns added by earlier
         // builds. That is why the insertions below check Contains before adding a column.
         dataGridvCluster.Rows.Clear();
         var rowIndex = 0;
         // Starts empty, so nothing is inserted when annotations are excluded. The custom-field
         // values below are written by column name, not from this list.
         var customfieldKeyValue = new SortedList<string, string>();
         // Add Custom Attributes to the grid
         if (!PreferencesClass.ExcludeAnnotations) {
            // Each entry's key becomes the header text and its value becomes the column-name
            // suffix. A value written "CustomField" + cf.key later must match one of these
            // suffixes.
            customfieldKeyValue = VISDK.GetCustomFieldHeaders("ClusterComputeResource");
            // New custom-field columns go immediately after the object ID column, in the order the
            // sorted list returns them.
            var columnIndex = dataGridvCluster.Columns["vClusterObjectID"].Index;
            try {
               // add columns and set column width
               foreach (var item in customfieldKeyValue) {  // item->key=value
                  var column = new DataGridViewTextBoxColumn();
                  column.Name = "CustomField" + item.Value;
                  column.HeaderText = item.Key;
                  column.Width = 200;
                  if (!dataGridvCluster.Columns.Contains("CustomField" + item.Value)) {
                     dataGridvCluster.Columns.Insert(columnIndex + 1, column);
                  }

                  // The position advances even when the column already exists. For example, with
                  // the ID column at 5 and entries A (existing) and B (new), A is skipped and B is
                  // inserted at 7.
                  columnIndex += 1;
               }
            } catch (Exception ex) {
               if (logger.IsDebugEnabled) {
                  logger.Debug(currentMethod.Name + " Handled Exception: during adding CustomFieldHeaders " + ex.Message);
               }
            }
         }

         // Add TAGS columns
         if (!PreferencesClass.ExcludeTags) {
            try {
               var TagNameDescription = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "ClusterComputeResource");
               // Starting one before the server column means the first tag column is inserted at
               // the server column's own index, which pushes that column right. For example, with
               // the server column at 30, tags go in at 30 and 31 and the server column ends at
               // 32.
               var columnIndex = dataGridvCluster.Columns["vClusterVISDKServer"].Index - 1;
               foreach (var TagName in TagNameDescription) {
                  var column = new DataGridViewTextBoxColumn();
                  // A column is named "vCluster_tags_" plus the tag's Name entry; its Desc entry
                  // becomes the tooltip. The position advances only when a column is actually
                  // inserted, so existing tag columns do not leave gaps.
                  if (!dataGridvCluster.Columns.Contains("vCluster_tags_" + TagName["Name"].ToString())) {
                     column.Name = "vCluster_tags_" + TagName["Name"].ToString();
                     column.HeaderText = TagName["Name"].ToString();
                     column.ToolTipText = TagName["Desc"].ToString();
                     column.Width = 200;
                     dataGridvCluster.Columns.Insert(columnIndex + 1, column);
                     columnIndex += 1;
                  }
               }
            } catch (Exception ex) {
               if (logger.IsDebugEnabled) {
                  logger.Debug(currentMethod.Name + " Handled Exception: during adding tags " + ex.Message);
               }
            }
         }

         StatusFilter.Visible = FilterClass.ShowFilterIcon();
         // index walks the whole cluster inventory, while rowIndex counts only the rows actually
         // added. The two differ once the filter hides a cluster.
         for (var index = 0; index < VISDK.ClusterInventoryCounter; ++index) {
            var clustername = VISDK.GetClusterInventoryProperty(index, "name");
            // Because && binds tighter than ||, a cluster is shown when no filter is active, or
            // when both its datacenter and its cluster name pass the filter.
            if (!FilterClass.ShowFilterIcon() ||
                FilterClass.DisplayDataCenter(VISDK.GetDatacenterName(VISDK.GetClusterObjectID(index))) &&
                FilterClass.DisplayCluster(clustername)) {
               // Rows.Add appends to the grid that was just cleared, and sorting happens only
               // after the loop. So Rows[rowIndex] addresses the row just added.
               dataGridvCluster.Rows.Add();
               if (logger.IsInfoEnabled) {
                  logger.Info(currentMethod.Name + " Add Row for Cluster: " + clustername);
               }

               dataGridvCluster.Rows[rowIndex].Cells["vClusterName"].Value = clustername;
               dataGridvCluster.Rows[rowIndex].Cells["vClusterConfigStatus"].Value =
                  VISDK.GetClusterInventoryProperty(index, "configStatus");

              // The outer try covers fetching the summary and the extended configuration. If
              // either fetch throws, the remaining summary and configuration cells of this row
              // stay empty, and processing continues with the object ID below.
              try { // Summary Info
                 var summary = VISDK.GetClusterSummary(index);

                 // A null summary makes each property access throw. The inner catch then turns
                 // only that cell into null.
                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterOverallStatus"].Value =
                       summary.overallStatus.ToString();
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterOverallStatus"].Value = null;
                 }

                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterNumHosts"].Value = summary.numHosts;
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterNumHosts"].Value = null;
                 }

                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterNumEffectiveHosts"].Value = summary.numEffectiveHosts;
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterNumEffectiveHosts"].Value = null;
                 }

                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterTotalCpu"].Value = summary.totalCpu;
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterTotalCpu"].Value = null;
                 }

                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterNumCpuCores"].Value = summary.numCpuCores;
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterNumCpuCores"].Value = null;
                 }

                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterNumCpuThreads"].Value = summary.numCpuThreads;
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterNumCpuThreads"].Value = null;
                 }

                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterEffectiveCpu"].Value = summary.effectiveCpu;
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterEffectiveCpu"].Value = null;
                 }

                 try {
                    // totalMemory is divided by 1,048,576 with integer division. For example,
                    // 68,719,476,736 becomes 65,536. effectiveMemory just below is shown without
                    // any scaling.
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterTotalMemory"].Value = summary.totalMemory / (1024 * 1024);
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterTotalMemory"].Value = null;
                 }

                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterEffectiveMemory"].Value = summary.effectiveMemory;
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterEffectiveMemory"].Value = null;
                 }

                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterNumVmotions"].Value = summary.numVmotions;
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterNumVmotions"].Value = null;
                 }

                 // The extended configuration is fetched once per cluster and then read for its HA
                 // (dasConfig), power-management (dpmConfigInfo) and DRS (drsConfig) settings.
                 var configEx = VISDK.GetClusterConfigEx(index);
                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterAdmissionControlEnabled"].Value =
                       configEx.dasConfig.admissionControlEnabled;
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterAdmissionControlEnabled"].Value = null;
                 }

                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterHostMonitoring"].Value =
                       configEx.dasConfig.hostMonitoring;
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterHostMonitoring"].Value = null;
                 }

                 // This reaches three levels deep. A null dasConfig or defaultVmSettings throws,
                 // and the catch leaves the cell null.
                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterIsolationResponse"].Value =
                       configEx.dasConfig.defaultVmSettings.isolationResponse;
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterIsolationResponse"].Value = null;
                 }

                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterRestartPriority"].Value =
                       configEx.dasConfig.defaultVmSettings.restartPriority;
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterRestartPriority"].Value = null;
                 }

                 // The vmToolsMonitoringSettings cells follow. Each one becomes null if any object
                 // along its access chain is missing.
                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterClusterSettings"].Value =
                       configEx.dasConfig.defaultVmSettings.vmToolsMonitoringSettings.clusterSettings;
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterClusterSettings"].Value = null;
                 }

                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterFailureInterval"].Value =
                       configEx.dasConfig.defaultVmSettings.vmToolsMonitoringSettings.failureInterval;
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterFailureInterval"].Value = null;
                 }

                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterFailureInterval"].Value =
                       configEx.dasConfig.defaultVmSettings.vmToolsMonitoringSettings.failureInterval;
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterFailureInterval"].Value = null;
                 }

                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterMaxFailureWindow"].Value =
                       configEx.dasConfig.defaultVmSettings.vmToolsMonitoringSettings.maxFailureWindow;
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterMaxFailureWindow"].Value = null;
                 }

                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterMaxFailures"].Value =
                       configEx.dasConfig.defaultVmSettings.vmToolsMonitoringSettings.maxFailures;
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterMaxFailures"].Value = null;
                 }

                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterMinUpTime"].Value =
                       configEx.dasConfig.defaultVmSettings.vmToolsMonitoringSettings.minUpTime;
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterMinUpTime"].Value = null;
                 }

                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterVmMonitoring"].Value =
                       configEx.dasConfig.defaultVmSettings.vmToolsMonitoringSettings.vmMonitoring;
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterVmMonitoring"].Value = null;
                 }

                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterEnabled"].Value = configEx.dasConfig.enabled;
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterEnabled"].Value = null;
                 }

                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterFailoverLevel"].Value =
                       configEx.dasConfig.failoverLevel;
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterFailoverLevel"].Value = null;
                 }

                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterHBDatastoreCandidatePolicy"].Value =
                       configEx.dasConfig.hBDatastoreCandidatePolicy;
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterHBDatastoreCandidatePolicy"].Value = null;
                 }

                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterDpmEnabled"].Value = configEx.dpmConfigInfo.enabled;
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterDpmEnabled"].Value = null;
                 }

                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterDefaultDpmBehavior"].Value =
                       configEx.dpmConfigInfo.defaultDpmBehavior;
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterDefaultDpmBehavior"].Value = null;
                 }

                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterHostPowerActionRate"].Value =
                       configEx.dpmConfigInfo.hostPowerActionRate;
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterHostPowerActionRate"].Value = null;
                 }

                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterDRSEnabled"].Value = configEx.drsConfig.enabled;
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterDRSEnabled"].Value = null;
                 }

                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterDRSDefaultVmBehavior"].Value =
                       configEx.drsConfig.defaultVmBehavior;
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterDRSDefaultVmBehavior"].Value = null;
                 }

                 try {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterDRSVmotionRate"].Value =
                       configEx.drsConfig.vmotionRate;
                 } catch {
                    dataGridvCluster.Rows[rowIndex].Cells["vClusterDRSVmotionRate"].Value = null;
                 }
              } catch { }

                 // Set outside the summary try block, so the object ID is filled in even when the
                 // summary or configuration fetch failed.
                 dataGridvCluster.Rows[rowIndex].Cells["vClusterObjectID"].Value = VISDK.GetClusterObjectID(index);

               // Add Custom Attribute values
               if (!PreferencesClass.ExcludeAnnotations) {
                  // The values are read from the last array element back to the first. Each one is
                  // cast to CustomFieldStringValue and written into the column named "CustomField"
                  // plus its key.
                  var customFieldValues = VISDK.GetCustomFieldValueForCluster(index);
                  for (var i = customFieldValues.Length; i > 0; i--) {
                     var cf = (CustomFieldStringValue)customFieldValues.GetValue(i - 1);
                     try {
                        dataGridvCluster.Rows[rowIndex].Cells["CustomField" + cf.key].Value = cf.value;
                     } catch (Exception ex) {
                        if (logger.IsDebugEnabled) {
                           logger.Debug(currentMethod.Name + " Handled Exception: during setting value to custom field " + ex.Message);
                        }
                     }
                  }
               }

               // Add tags
               if (!PreferencesClass.ExcludeTags) {
                  try {
                     // The tag column names are fetched again for each row. Each tag's value is
                     // looked up by object type, tag name and the cluster's object ID, then
                     // written into the column named after that tag.
                     var TagNameDescription = VISDK.GetTagColumnNames(ref VISDK.cisAssociatedTag, "ClusterComputeResource");
                     var VMware_ID = VISDK.GetClusterObjectID(index);
                     foreach (var TagName in TagNameDescription) {
                        var MobTagValue = VISDK.GetTagColumnValues(
                           ref VISDK.cisAssociatedTag,
                           "ClusterComputeResource",
                           TagName["Name"].ToString(),
                           VMware_ID);
                        dataGridvCluster.Rows[rowIndex].Cells["vCluster_tags_" + TagName["Name"].ToString()].Value = MobTagValue;
                     }
                  } catch (Exception ex) {
                     if (logger.IsDebugEnabled) {
                        logger.Debug(currentMethod.Name + " Handled Exception: during setting tag value " + ex.Message);
                     }
                  }
               }

               // Every row gets the form's InstanceUUID and VISDK.Server, whatever its cluster.
               dataGridvCluster.Rows[rowIndex].Cells["vClusterInstanceUUID"].Value = InstanceUUID;
               dataGridvCluster.Rows[rowIndex].Cells["vClusterVISDKServer"].Value = VISDK.Server;
               // The row counter advances only for clusters that passed the filter.
               ++rowIndex;
            }
         }

         dataGridvCluster.AutoResizeColumns();
         // The previously sorted column is kept if there is one; otherwise the grid sorts by
         // cluster name. The direction is always ascending.
         string sortedColumnName = "vClusterName";
         if (dataGridvCluster.SortedColumn != null) {
            sortedColumnName = dataGridvCluster.SortedColumn.Name;
         }

         dataGridvCluster.Sort(dataGridvCluster.Columns[sortedColumnName], ListSortDirection.Ascending);
         // The counter shows the number of rows added after filtering, not the size of the cluster
         // inventory.
         StatusGridCounter.Text = rowIndex.ToString() + " rows";
         if (logger.IsDebugEnabled) {
            logger.Debug(currentMethod.Name + " Number of rows: " + rowIndex.ToString());
         }

         Cursor = Cursors.Default;
         if (logger.IsDebugEnabled) {
            logger.Debug(currentMethod.Name + " Exit");
         }
      }
   }
}
