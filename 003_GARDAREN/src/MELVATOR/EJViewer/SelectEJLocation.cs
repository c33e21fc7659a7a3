/*
 * Decides where the archive read by the viewer lives and stores that choice in Configuration. A
 * WorkingType passed to the constructor is acted on at Load. Local, Ecr and Pos each try to set
 * Configuration.LocalDirectory and Configuration.Type, save them and close the form. Any other
 * type clears LocalDirectory and shows three buttons whose tags re-enter TypeManager. A cancelled
 * or failed step calls TypeManager with Unknown, which brings back the buttons. The Ecr path opens
 * a driver settings dialog and learns whether it was saved through the static saved flag and
 * selectedLocation.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Common;
using GARDAREN.MELVATOR.Common;
using GARDAREN.MELVATOR.SDRV;
using EcrDriverConfig;

namespace GARDAREN.MELVATOR.EJViewer
{	
	public class SelectEJLocation : System.Windows.Forms.Form
	{		
		private System.ComponentModel.IContainer components;
		private WorkingType selectedLocation;
		/// <summary>
		/// Static, so it is shared by every instance; ShowDriverConfigForm clears it,
		/// DriverConfigurationSaved sets it, and DriverConfigForm_FormClosed reads it.
		/// </summary>
		private static bool saved = false;
		private Button button1;
		private Button button2;
		private Button button3;
		#region Main Method

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectEJLocation));
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// button1
			// 
			resources.ApplyResources(this.button1, "button1");
			this.button1.Image = global::GARDAREN.MELVATOR.EJViewer.Properties.Resources.shell32_4_31;
			this.button1.Name = "button1";
			this.button1.Tag = "1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button_Click);
			// 
			// button2
			// 
			resources.ApplyResources(this.button2, "button2");
			this.button2.Image = global::GARDAREN.MELVATOR.EJViewer.Properties.Resources.ecr48x48;
			this.button2.Name = "button2";
			this.button2.Tag = "2";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button_Click);
			// 
			// button3
			// 
			resources.ApplyResources(this.button3, "button3");
			this.button3.Image = global::GARDAREN.MELVATOR.EJViewer.Properties.Resources.gardaren9000;
			this.button3.Name = "button3";
			this.button3.Tag = "3";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button_Click);
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "SelectEJLocation";
			this.Load += new System.EventHandler(this.SelectEJLocation_Load);
			this.ResumeLayout(false);

		}
		#endregion

		public SelectEJLocation()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();			
		}

		public SelectEJLocation(WorkingType type):this()
		{
			selectedLocation = type;
		}

		private void SelectEJLocation_Load(object sender, EventArgs e)
		{
			TypeManager(selectedLocation);
		}

		private void TypeManager(WorkingType type)
		{
			this.Hide();
			this.selectedLocation = type;
			switch (type)
			{
				case WorkingType.Local:
					Local();
					break;
				case WorkingType.Ecr:
					Ecr();
					break;
				case WorkingType.Pos:
					Pos();
					break;
				default:
					Configuration.LocalDirectory = "";
					this.Show();
					this.Focus();
					break;
			}
		}


		private void button_Click(object sender, EventArgs e)
		{
			// The button's Tag string is parsed and cast straight to WorkingType, so each Tag must
			// equal the numeric value of the type it selects; int.Parse throws on a non-numeric
			// Tag.
			TypeManager((WorkingType)int.Parse(((Button)sender).Tag.ToString()));
		}

		private void Local()
		{
			// A directory that still exists ends the choice at once; the form closes without
			// updating Configuration.Type or calling SaveDefaultData.
			if (Directory.Exists(Configuration.LocalDirectory))//Ако вече е избрана папка, 
			{
				Close();																		//Затваряме прозореца
			}
			else //В противен случай
			{
				FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();	//Показваме диалог за избор на папка
				folderBrowserDialog.Description = Strings.Program_SelectLocation;
				folderBrowserDialog.ShowNewFolderButton = false;					
				if (folderBrowserDialog.ShowDialog() == DialogResult.OK)			//Ако е избрана папка
				{
					Configuration.LocalDirectory = folderBrowserDialog.SelectedPath;	//Записваме пътя във файла
					Logger.Default.Info("LocalDirectory: {0}", Configuration.LocalDirectory);
					if (Directory.Exists(Configuration.LocalDirectory))	//Ако директорията съществува
					{
						Configuration.Type = selectedLocation;	//Записваме местоположението на архива(Local/Ecr/Pos)
						Configuration.SaveDefaultData();
						Close();
						return;
					}
					else
					{
						Logger.Default.Error("Directory do not exists: {0}", Configuration.LocalDirectory);
					}
				}
				TypeManager(WorkingType.Unknown);
			}
		}

		private void Ecr()
		{
			Driver.Path = DriverConfig.GetDriverPath();
			if(Driver.Path == null)
			{
				Logger.Default.Info("DriverPath = null; Exit;");
				// Ends the whole process with exit code 1 when no driver path is configured, so
				// nothing after this runs.
				Environment.Exit(1);
			}

			//Точно зареждане на драйвера
			if (!DriverConfig.usedEJ && !DriverConfig.CheckSdrvIniFileConfig(Driver.GetVersion()))
			{
				ShowDriverConfigForm();
				// Closing them without saving returns to the selection, as in the loop below.
				if (selectedLocation == WorkingType.Unknown)
				{
					TypeManager(selectedLocation);
					return;
				}
			}

			// Repeats the driver settings dialog until the firmware info can be read; a set usedEJ
			// skips both checks, and closing the dialog unsaved ends the loop through the Unknown
			// check.
			while(!DriverConfig.usedEJ && !Tools.ReadFirwareInfo())
			{
				ShowDriverConfigForm();
				if (selectedLocation == WorkingType.Unknown)
				{
					TypeManager(selectedLocation);
					return;
				}
			}

			// With usedEJ the archive folder is an EJ subfolder beside the driver file, e.g. a
			// driver at X\drv.exe gives X\EJ; otherwise it is EJ under Logger.ApplicationDataDir.
			Configuration.LocalDirectory = Path.Combine
				(DriverConfig.usedEJ ? Path.GetDirectoryName(Driver.Path) : Logger.ApplicationDataDir, "EJ");
			Configuration.Type = selectedLocation;	//Записваме местоположението на архива(Local/Ecr/Pos)
			Configuration.SaveDefaultData();
			Logger.Default.Info("UsedEJ: {0}; LocalDirectory: {1}", DriverConfig.usedEJ, Configuration.LocalDirectory);
			Close();
		}

		private void Pos()
		{
			
			if (PosConfig.CheckPos() && PosConfig.CheckSection())
			{
				Configuration.LocalDirectory = Path.Combine(Logger.ApplicationDataDir, "EJ");
				Configuration.Type = selectedLocation;	//Записваме местоположението на архива(Local/Ecr/Pos)
				Configuration.SaveDefaultData();
				Close();
			}
			else
			{
				TypeManager(WorkingType.Unknown);
			}
		}

		private void ShowDriverConfigForm()
		{
			// Cleared before the dialog opens so a save from an earlier dialog does not count; the
			// ConfigurationSaved event sets it and the Closed handler reads it.
			saved = false;
			DriverConfigForm configForm = new DriverConfigForm(DriverConfig.SdrvIniFilePath);
			configForm.ConfigurationSaved += new DriverConfigurationSavedEventHandler(DriverConfigurationSaved);
			configForm.Closed += new EventHandler(DriverConfigForm_FormClosed);
			configForm.ShowDialog();
			configForm.Close();
			configForm.Dispose();
		}

		private static void DriverConfigurationSaved()
		{
			saved = true;
		}

		private void DriverConfigForm_FormClosed(object sender, EventArgs e)
		{
			if (!saved)
			{
				this.selectedLocation = WorkingType.Unknown;
			}
		}

	}

	
}
