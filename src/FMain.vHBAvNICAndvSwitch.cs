/*
 * Fills three grids from the host inventory held by VISDK: one row per host bus adapter, one per
 * physical NIC and one per standard virtual switch of each host. Each method does work only when
 * its refresh flag is set. It then clears the flag and the grid, skips hosts that FilterClass
 * hides while filtering is active, and writes the host, datacenter and cluster names, the item's
 * own fields, InstanceUUID and VISDK.Server. At the end it resizes the columns and sorts ascending
 * on the previously sorted column, or on a default host column. It then shows the row count in
 * StatusGridCounter.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using Vim25Api;

namespace MivaTo
{
	public partial class FMain : Form
	{
		/// <summary>
		/// Builds the vHBA grid with one row per adapter returned by VISDK.GetHostHBAInfo for each
		/// visible host. The adapter's runtime type sets the vHBAType text, and Fibre Channel
		/// adapters also get a world wide name.
		/// </summary>
		private void TabPagevHBA()
		{
			MethodBase currentMethod = MethodBase.GetCurrentMethod();
			if (logger.IsDebugEnabled)
			{
				logger.Debug(currentMethod.Name + " Started");
			}
			// With the flag clear, the existing rows are kept as they are and only the status
			// counter is updated from the grid's current row count.
			if (!TabPagevHBA_Refresh_data)
			{
				StatusGridCounter.Text = dataGridvHBA.RowCount + " rows";
				if (logger.IsDebugEnabled)
				{
					logger.Debug(currentMethod.Name + " Exit");
				}
				return;
			}
			// The flag is cleared before filling starts, so later calls reuse the grid until other
			// code sets the flag again.
			TabPagevHBA_Refresh_data = false;
			// Lets pending window messages, such as the tab switch that led here, be processed
			// before the grid is rebuilt.
			Application.DoEvents();
			Cursor = Cursors.WaitCursor;
			dataGridvHBA.Rows.Clear();
			// Counts rows added so far. Because the grid was just cleared and each Rows.Add
			// appends, the newest row is at this index. The value also becomes the final count
			// shown in the status bar.
			int rowIndex = 0;
			StatusFilter.Visible = FilterClass.ShowFilterIcon();
			for (int i = 0; i < VISDK.HostInventoryCounter; i++)
			{
				// Filtering applies only while FilterClass.ShowFilterIcon() is true. A host is
				// then skipped if its datacenter, its cluster or its own name is not displayed.
				// For example, a host whose cluster is filtered out adds no rows even if its
				// datacenter is shown.
				if (FilterClass.ShowFilterIcon() && (!FilterClass.DisplayDataCenter(VISDK.GetDatacenterName(VISDK.GetHostInventoryProperty(i, "parent"))) || !FilterClass.DisplayCluster(VISDK.GetClusterName(VISDK.GetHostInventoryProperty(i, "parent"))) || !FilterClass.DisplayHost(VISDK.GetHostInventoryProperty(i, "name"))))
				{
					continue;
				}
				HostHostBusAdapter[] hostHBAInfo = VISDK.GetHostHBAInfo(i);
				// A host with no adapter list contributes no rows, but the loop goes on with the
				// next host.
				if (hostHBAInfo == null)
				{
					continue;
				}
				HostHostBusAdapter[] adapters = hostHBAInfo;
				foreach (HostHostBusAdapter adapter in adapters)
				{
					dataGridvHBA.Rows.Add();
					string hostInventoryProperty = VISDK.GetHostInventoryProperty(i, "name");
					if (logger.IsInfoEnabled)
					{
						logger.Info(currentMethod.Name + " Add Row for HBA: " + hostInventoryProperty);
					}
					dataGridvHBA.Rows[rowIndex].Cells["vHBAHostName"].Value = hostInventoryProperty;
					dataGridvHBA.Rows[rowIndex].Cells["vHBADatacenter"].Value = VISDK.GetDatacenterName(VISDK.GetHostInventoryProperty(i, "parent"));
					dataGridvHBA.Rows[rowIndex].Cells["vHBACluster"].Value = VISDK.GetClusterName(VISDK.GetHostInventoryProperty(i, "parent"));
					// Each adapter field is written in its own try block, so a failed read leaves
					// just that cell empty and the rest of the row is still filled.
					try
					{
						dataGridvHBA.Rows[rowIndex].Cells["vHBABus"].Value = adapter.bus;
					}
					catch
					{
					}
					try
					{
						dataGridvHBA.Rows[rowIndex].Cells["vHBADevice"].Value = adapter.device;
					}
					catch
					{
					}
					try
					{
						dataGridvHBA.Rows[rowIndex].Cells["vHBADriver"].Value = adapter.driver;
					}
					catch
					{
					}
					try
					{
						dataGridvHBA.Rows[rowIndex].Cells["vHBAModel"].Value = adapter.model;
					}
					catch
					{
					}
					try
					{
						dataGridvHBA.Rows[rowIndex].Cells["vHBAPci"].Value = adapter.pci;
					}
					catch
					{
					}
					try
					{
						dataGridvHBA.Rows[rowIndex].Cells["vHBAStatus"].Value = adapter.status;
					}
					catch
					{
					}
					// The four type checks are independent. An adapter that matches none of them
					// leaves vHBAType empty.
					if (adapter is HostBlockHba)
					{
						dataGridvHBA.Rows[rowIndex].Cells["vHBAType"].Value = "Block SCSI";
					}
					if (adapter is HostInternetScsiHba)
					{
						dataGridvHBA.Rows[rowIndex].Cells["vHBAType"].Value = "ISCSI";
					}
					if (adapter is HostParallelScsiHba)
					{
						dataGridvHBA.Rows[rowIndex].Cells["vHBAType"].Value = "SCSI";
					}
					if (adapter is HostFibreChannelHba)
					{
						HostFibreChannelHba fibreChannelHba = (HostFibreChannelHba)adapter;
						dataGridvHBA.Rows[rowIndex].Cells["vHBAType"].Value = "Fibre Channel";
						try
						{
							// Both world wide names are formatted as uppercase hexadecimal with no
							// prefix and joined by a space. A node value of 255 and a port value
							// of 4095 give "FF FFF". Any failure leaves the cell empty.
							string nodeName = fibreChannelHba.nodeWorldWideName.ToString("X");
							string portName = fibreChannelHba.portWorldWideName.ToString("X");
							dataGridvHBA.Rows[rowIndex].Cells["vHBAWorldWideName"].Value = nodeName + " " + portName;
						}
						catch
						{
						}
					}
					dataGridvHBA.Rows[rowIndex].Cells["vHBAInstanceUUID"].Value = InstanceUUID;
					dataGridvHBA.Rows[rowIndex].Cells["vHBAVISDKServer"].Value = VISDK.Server;
					rowIndex++;
				}
			}
			// Rows are sorted only after all of them are added. The user's chosen sort column is
			// kept, but the direction is always reset to ascending.
			dataGridvHBA.AutoResizeColumns();
			string property = "vHBAHostName";
			if (dataGridvHBA.SortedColumn != null)
			{
				property = dataGridvHBA.SortedColumn.Name;
			}
			dataGridvHBA.Sort(dataGridvHBA.Columns[property], ListSortDirection.Ascending);
			StatusGridCounter.Text = rowIndex + " rows";
			if (logger.IsDebugEnabled)
			{
				logger.Debug(currentMethod.Name + " Number of rows: " + rowIndex);
			}
			Cursor = Cursors.Default;
			if (logger.IsDebugEnabled)
			{
				logger.Debug(currentMethod.Name + " Exit");
			}
		}

		/// <summary>
		/// Builds the vNIC grid with one row per physical NIC of each visible host. For each NIC it
		/// searches the host's distributed (proxy) switches and then its standard switches to find
		/// which switch holds the NIC. It also looks up the uplink port name from the distributed
		/// switch's NIC backing.
		/// </summary>
		private void TabPagevNIC()
		{
			MethodBase currentMethod = MethodBase.GetCurrentMethod();
			if (logger.IsDebugEnabled)
			{
				logger.Debug(currentMethod.Name + " Started");
			}
			if (!TabPagevNIC_Refresh_data)
			{
				StatusGridCounter.Text = dataGridvNIC.RowCount + " rows";
				if (logger.IsDebugEnabled)
				{
					logger.Debug(currentMethod.Name + " Exit");
				}
				return;
			}
			TabPagevNIC_Refresh_data = false;
			Application.DoEvents();
			Cursor = Cursors.WaitCursor;
			dataGridvNIC.Rows.Clear();
			int rowIndex = 0;
			StatusFilter.Visible = FilterClass.ShowFilterIcon();
			for (int i = 0; i < VISDK.HostInventoryCounter; i++)
			{
				if (FilterClass.ShowFilterIcon() && (!FilterClass.DisplayDataCenter(VISDK.GetDatacenterName(VISDK.GetHostInventoryProperty(i, "parent"))) || !FilterClass.DisplayCluster(VISDK.GetClusterName(VISDK.GetHostInventoryProperty(i, "parent"))) || !FilterClass.DisplayHost(VISDK.GetHostInventoryProperty(i, "name"))))
				{
					continue;
				}
				PhysicalNic[] hostNicInfo = VISDK.GetHostNicInfo(i);
				if (hostNicInfo == null)
				{
					continue;
				}
				HostVirtualSwitch[] virtualSwitches = null;
				HostProxySwitch[] proxySwitches = null;
				// Both switch lists are fetched in one try block. If the first call throws, the
				// second is not attempted and both stay null. The foreach loops below then throw
				// on the null array, their outer catch handles it, and the switch and uplink cells
				// stay empty.
				try
				{
					virtualSwitches = VISDK.GetHostNetworkSwitchInfo(i);
					proxySwitches = VISDK.GetHostNetworkProxySwitchInfo(i);
				}
				catch
				{
				}
				PhysicalNic[] physicalNics = hostNicInfo;
				foreach (PhysicalNic pNic in physicalNics)
				{
					dataGridvNIC.Rows.Add();
					string hostName = VISDK.GetHostInventoryProperty(i, "name");
					if (logger.IsInfoEnabled)
					{
						logger.Info(currentMethod.Name + " Add Row for NIC: " + hostName);
					}
					dataGridvNIC.Rows[rowIndex].Cells["vNicHostName"].Value = hostName;
					dataGridvNIC.Rows[rowIndex].Cells["vNicDatacenter"].Value = VISDK.GetDatacenterName(VISDK.GetHostInventoryProperty(i, "parent"));
					dataGridvNIC.Rows[rowIndex].Cells["vNicCluster"].Value = VISDK.GetClusterName(VISDK.GetHostInventoryProperty(i, "parent"));
					dataGridvNIC.Rows[rowIndex].Cells["vNicDevice"].Value = pNic.device;
					dataGridvNIC.Rows[rowIndex].Cells["vNicDriver"].Value = pNic.driver;
					// If reading the link speed fails, for example because no link speed is
					// reported, the speed cell is cleared and the duplex cell reads "Link is
					// down!". Otherwise duplex shows "True" or "False".
					try
					{
						dataGridvNIC.Rows[rowIndex].Cells["vNicSpeed"].Value = pNic.linkSpeed.speedMb;
						DataGridViewCell duplexCell = dataGridvNIC.Rows[rowIndex].Cells["vNicDuplex"];
						bool duplex = pNic.linkSpeed.duplex;
						duplexCell.Value = duplex.ToString();
					}
					catch
					{
						dataGridvNIC.Rows[rowIndex].Cells["vNicSpeed"].Value = null;
						dataGridvNIC.Rows[rowIndex].Cells["vNicDuplex"].Value = "Link is down!";
					}
					dataGridvNIC.Rows[rowIndex].Cells["vNicMac"].Value = pNic.mac;
					// Starts empty so that it stays empty when no switch claims the NIC. The
					// distributed search fills it first, and a match in the later standard-switch
					// search overwrites it.
					dataGridvNIC.Rows[rowIndex].Cells["vNicSwitch"].Value = null;
					try
					{
						HostProxySwitch[] switchNameCandidates = proxySwitches;
						foreach (HostProxySwitch proxySwitch in switchNameCandidates)
						{
							try
							{
								if (logger.IsDebugEnabled)
								{
									logger.Debug(currentMethod.Name + " vNicdSwitch: Hostname / switch " + hostName + " / " + proxySwitch.dvsName);
								}
								// Each key in the switch's pnic list is compared with the NIC's
								// key. The break leaves only this inner loop, so a later proxy
								// switch that also lists the key replaces the name.
								for (int j = 0; j < proxySwitch.pnic.Length; j++)
								{
									string pnicKey = proxySwitch.pnic[j];
									if (logger.IsDebugEnabled)
									{
										logger.Debug(currentMethod.Name + " vdNicSwitch: nic / NIC.key " + pnicKey + " / " + pNic.key);
									}
									if (!(pnicKey == pNic.key))
									{
										continue;
									}
									dataGridvNIC.Rows[rowIndex].Cells["vNicSwitch"].Value = proxySwitch.dvsName;
									break;
								}
							}
							catch
							{
								// A proxy switch whose pnic list cannot be read is skipped, and
								// the remaining switches are still checked.
								if (logger.IsDebugEnabled)
								{
									logger.Debug(currentMethod.Name + " Handled exception in foreach (HostProxySwitch Switch in dSwitches) section: 1");
								}
							}
						}
					}
					catch
					{
						if (logger.IsDebugEnabled)
						{
							logger.Debug(currentMethod.Name + " Handled exception in foreach (HostProxySwitch Switch in dSwitches) section: 2");
						}
					}
					try
					{
						HostProxySwitch[] uplinkCandidates = proxySwitches;
						foreach (HostProxySwitch uplinkSwitch in uplinkCandidates)
						{
							if (logger.IsDebugEnabled)
							{
								logger.Debug(currentMethod.Name + " DistributedVirtualSwitchHostMemberPnicBacking: Hostname / switch " + hostName + " / " + uplinkSwitch.dvsName);
							}
							DistributedVirtualSwitchHostMemberPnicBacking pnicBacking;
							try
							{
								// A backing of another type makes the cast throw, and that switch
								// is skipped. A null backing casts without error but fails on
								// pnicSpec in the next block.
								pnicBacking = (DistributedVirtualSwitchHostMemberPnicBacking)uplinkSwitch.spec.backing;
							}
							catch
							{
								if (logger.IsDebugEnabled)
								{
									logger.Debug(currentMethod.Name + " Handled exception in foreach (DistributedVirtualSwitchHostMemberPnicBacking) section: 1");
								}
								continue;
							}
							try
							{
								for (int k = 0; k < pnicBacking.pnicSpec.Length; k++)
								{
									// Backing entries are matched to the NIC by device name, not
									// by the key used in the switch search above.
									if (!(pnicBacking.pnicSpec[k].pnicDevice == pNic.device))
									{
										continue;
									}
									string uplinkPortKey = pnicBacking.pnicSpec[k].uplinkPortKey;
									// Without link aggregation groups, the uplink port key, held
									// as a string, is compared with each uplink port key's string
									// form. The first match supplies the port name.
									if (uplinkSwitch.hostLag == null)
									{
										for (int l = 0; l < uplinkSwitch.uplinkPort.Length; l++)
										{
											if (uplinkSwitch.uplinkPort[l].key.ToString() == uplinkPortKey)
											{
												dataGridvNIC.Rows[rowIndex].Cells["vNicUplinkPort"].Value = uplinkSwitch.uplinkPort[l].value;
												break;
											}
										}
									}
									// With link aggregation groups, each group's uplink ports are
									// searched and then the switch's plain uplinkPort list is
									// searched, once per group. A later match overwrites an
									// earlier one. So if a group port and a plain uplink port
									// share key "10", the cell ends with the plain uplink port's
									// value.
									if (uplinkSwitch.hostLag == null)
									{
										continue;
									}
									for (int m = 0; m < uplinkSwitch.hostLag.Length; m++)
									{
										for (int n = 0; n < uplinkSwitch.hostLag[m].uplinkPort.Length; n++)
										{
											if (uplinkSwitch.hostLag[m].uplinkPort[n].key.ToString() == uplinkPortKey)
											{
												dataGridvNIC.Rows[rowIndex].Cells["vNicUplinkPort"].Value = uplinkSwitch.hostLag[m].uplinkPort[n].value;
												break;
											}
										}
										for (int portIndex = 0; portIndex < uplinkSwitch.uplinkPort.Length; portIndex++)
										{
											if (uplinkSwitch.uplinkPort[portIndex].key.ToString() == uplinkPortKey)
											{
												dataGridvNIC.Rows[rowIndex].Cells["vNicUplinkPort"].Value = uplinkSwitch.uplinkPort[portIndex].value;
												break;
											}
										}
									}
								}
							}
							catch
							{
								if (logger.IsDebugEnabled)
								{
									logger.Debug(currentMethod.Name + " Handled exception in foreach (DistributedVirtualSwitchHostMemberPnicBacking) section: 2");
								}
							}
						}
					}
					catch
					{
						if (logger.IsDebugEnabled)
						{
							logger.Debug(currentMethod.Name + " Handled exception in foreach (DistributedVirtualSwitchHostMemberPnicBacking) section: 3");
						}
					}
					// The standard-switch search runs last, so a name found here replaces any
					// distributed switch name written above.
					try
					{
						HostVirtualSwitch[] standardSwitches = virtualSwitches;
						foreach (HostVirtualSwitch virtualSwitch in standardSwitches)
						{
							if (logger.IsDebugEnabled)
							{
								logger.Debug(currentMethod.Name + " vNicSwitch: Hostname / switch " + hostName + " / " + virtualSwitch.name);
							}
							try
							{
								// A standard switch with a null pnic list throws here. The inner
								// catch skips only that switch.
								for (int pnicIndex = 0; pnicIndex < virtualSwitch.pnic.Length; pnicIndex++)
								{
									string switchPnicKey = virtualSwitch.pnic[pnicIndex];
									if (logger.IsDebugEnabled)
									{
										logger.Debug(currentMethod.Name + " vNicSwitch: nic / NIC.key " + switchPnicKey + " / " + pNic.key);
									}
									if (!(switchPnicKey == pNic.key))
									{
										continue;
									}
									dataGridvNIC.Rows[rowIndex].Cells["vNicSwitch"].Value = virtualSwitch.name;
									break;
								}
							}
							catch
							{
								if (logger.IsDebugEnabled)
								{
									logger.Debug(currentMethod.Name + " Handled exception in foreach (HostVirtualSwitch Switch in vSwitches) section: pnic = null");
								}
							}
						}
					}
					catch (Exception ex)
					{
						if (logger.IsInfoEnabled)
						{
							logger.Info(currentMethod.Name + " Handled exception in foreach (HostVirtualSwitch Switch in vSwitches) section: " + ex.Message);
						}
					}
					// These last fields are written outside any try block, so an error reading
					// them is not handled here.
					dataGridvNIC.Rows[rowIndex].Cells["vNicPci"].Value = pNic.pci;
					dataGridvNIC.Rows[rowIndex].Cells["vNicWakeOn"].Value = pNic.wakeOnLanSupported;
					dataGridvNIC.Rows[rowIndex].Cells["vNICInstanceUUID"].Value = InstanceUUID;
					dataGridvNIC.Rows[rowIndex].Cells["vNICVISDKServer"].Value = VISDK.Server;
					rowIndex++;
				}
			}
			dataGridvNIC.AutoResizeColumns();
			string property = "vNicHostName";
			if (dataGridvNIC.SortedColumn != null)
			{
				property = dataGridvNIC.SortedColumn.Name;
			}
			dataGridvNIC.Sort(dataGridvNIC.Columns[property], ListSortDirection.Ascending);
			StatusGridCounter.Text = rowIndex + " rows";
			if (logger.IsDebugEnabled)
			{
				logger.Debug(currentMethod.Name + " Number of rows: " + rowIndex);
			}
			Cursor = Cursors.Default;
			if (logger.IsDebugEnabled)
			{
				logger.Debug(currentMethod.Name + " Exit");
			}
		}

		/// <summary>
		/// Builds the vSwitch grid with one row per entry from VISDK.GetSwitchInfo for each visible
		/// host. It writes the switch's port counts and MTU, its teaming, offload, security and
		/// traffic shaping policy values, and its host placement.
		/// </summary>
		private void TabPagevSwitch()
		{
			MethodBase currentMethod = MethodBase.GetCurrentMethod();
			if (logger.IsDebugEnabled)
			{
				logger.Debug(currentMethod.Name + " Started");
			}
			if (!TabPagevSwitch_Refresh_data)
			{
				StatusGridCounter.Text = dataGridvSwitch.RowCount + " rows";
				if (logger.IsDebugEnabled)
				{
					logger.Debug(currentMethod.Name + " Exit");
				}
				return;
			}
			TabPagevSwitch_Refresh_data = false;
			Application.DoEvents();
			Cursor = Cursors.WaitCursor;
			dataGridvSwitch.Rows.Clear();
			int rowIndex = 0;
			StatusFilter.Visible = FilterClass.ShowFilterIcon();
			for (int i = 0; i < VISDK.HostInventoryCounter; i++)
			{
				if (FilterClass.ShowFilterIcon() && (!FilterClass.DisplayDataCenter(VISDK.GetDatacenterName(VISDK.GetHostInventoryProperty(i, "parent"))) || !FilterClass.DisplayCluster(VISDK.GetClusterName(VISDK.GetHostInventoryProperty(i, "parent"))) || !FilterClass.DisplayHost(VISDK.GetHostInventoryProperty(i, "name"))))
				{
					continue;
				}
				// A host with no switch list contributes no rows.
				HostVirtualSwitch[] switchInfo = VISDK.GetSwitchInfo(i);
				if (switchInfo == null)
				{
					continue;
				}
				HostVirtualSwitch[] virtualSwitches = switchInfo;
				foreach (HostVirtualSwitch virtualSwitch in virtualSwitches)
				{
					dataGridvSwitch.Rows.Add();
					// Every cell is written in its own try block. A null link anywhere in a chain
					// such as spec.policy.nicTeaming makes that read throw, and the catch sets
					// just that cell to null.
					try
					{
						// The info message is logged only after the name cell is written without
						// error.
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchName"].Value = virtualSwitch.name;
						if (logger.IsInfoEnabled)
						{
							logger.Info(currentMethod.Name + " Add Row for Switch: " + virtualSwitch.name);
						}
					}
					catch
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchName"].Value = null;
					}
					try
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchMTU"].Value = virtualSwitch.mtu;
					}
					catch
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchMTU"].Value = null;
					}
					try
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchNumPorts"].Value = virtualSwitch.numPorts;
					}
					catch
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchNumPorts"].Value = null;
					}
					try
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchFreePorts"].Value = virtualSwitch.numPortsAvailable;
					}
					catch
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchFreePorts"].Value = null;
					}
					try
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchPolicy"].Value = virtualSwitch.spec.policy.nicTeaming.policy;
					}
					catch
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchPolicy"].Value = null;
					}
					try
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchNotifySwitches"].Value = virtualSwitch.spec.policy.nicTeaming.notifySwitches;
					}
					catch
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchNotifySwitches"].Value = null;
					}
					try
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchReversePolicy"].Value = virtualSwitch.spec.policy.nicTeaming.reversePolicy;
					}
					catch
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchReversePolicy"].Value = null;
					}
					try
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchRollingOrder"].Value = virtualSwitch.spec.policy.nicTeaming.rollingOrder;
					}
					catch
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchRollingOrder"].Value = null;
					}
					try
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchCSUMOffload"].Value = virtualSwitch.spec.policy.offloadPolicy.csumOffload;
					}
					catch
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchCSUMOffload"].Value = null;
					}
					try
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchTCPSegmentation"].Value = virtualSwitch.spec.policy.offloadPolicy.tcpSegmentation;
					}
					catch
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchTCPSegmentation"].Value = null;
					}
					try
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchZeroCopyXmit"].Value = virtualSwitch.spec.policy.offloadPolicy.zeroCopyXmit;
					}
					catch
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchZeroCopyXmit"].Value = null;
					}
					try
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchAllowPromiscuous"].Value = virtualSwitch.spec.policy.security.allowPromiscuous;
					}
					catch
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchAllowPromiscuous"].Value = null;
					}
					try
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchForgedTransmits"].Value = virtualSwitch.spec.policy.security.forgedTransmits;
					}
					catch
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchForgedTransmits"].Value = null;
					}
					try
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchMacChanges"].Value = virtualSwitch.spec.policy.security.macChanges;
					}
					catch
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchMacChanges"].Value = null;
					}
					try
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchTrafficShaping"].Value = virtualSwitch.spec.policy.shapingPolicy.enabled;
					}
					catch
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchTrafficShaping"].Value = null;
					}
					try
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchAveragebandwidth"].Value = virtualSwitch.spec.policy.shapingPolicy.averageBandwidth;
					}
					catch
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchAveragebandwidth"].Value = null;
					}
					try
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchBurstSize"].Value = virtualSwitch.spec.policy.shapingPolicy.burstSize;
					}
					catch
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchBurstSize"].Value = null;
					}
					try
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchPeakBandwidth"].Value = virtualSwitch.spec.policy.shapingPolicy.peakBandwidth;
					}
					catch
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchPeakBandwidth"].Value = null;
					}
					// Host, datacenter and cluster are read per switch and guarded individually,
					// unlike the other two grids, where these reads are unguarded.
					try
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchHost"].Value = VISDK.GetHostInventoryProperty(i, "name");
					}
					catch
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchHost"].Value = null;
					}
					try
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchDatacenter"].Value = VISDK.GetDatacenterName(VISDK.GetHostInventoryProperty(i, "parent"));
					}
					catch
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vSwitchDatacenter"].Value = null;
					}
					try
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vswitchCluster"].Value = VISDK.GetClusterName(VISDK.GetHostInventoryProperty(i, "parent"));
					}
					catch
					{
						dataGridvSwitch.Rows[rowIndex].Cells["vswitchCluster"].Value = null;
					}
					dataGridvSwitch.Rows[rowIndex].Cells["vSwitchInstanceUUID"].Value = InstanceUUID;
					dataGridvSwitch.Rows[rowIndex].Cells["vSwitchVISDKServer"].Value = VISDK.Server;
					rowIndex++;
				}
			}
			dataGridvSwitch.AutoResizeColumns();
			// The default sort column is the host name, which groups each host's switches
			// together.
			string property = "vSwitchHost";
			if (dataGridvSwitch.SortedColumn != null)
			{
				property = dataGridvSwitch.SortedColumn.Name;
			}
			dataGridvSwitch.Sort(dataGridvSwitch.Columns[property], ListSortDirection.Ascending);
			StatusGridCounter.Text = rowIndex + " rows";
			if (logger.IsDebugEnabled)
			{
				logger.Debug(currentMethod.Name + " Number of rows: " + rowIndex);
			}
			Cursor = Cursors.Default;
			if (logger.IsDebugEnabled)
			{
				logger.Debug(currentMethod.Name + " Exit");
			}
		}
	}
}
