/*
 * VisualizationControl repaints itself on a 30 ms timer that start and stop switch on and off.
 * NativeGuard declares entry points of DVDLib_nat.dll and adds string helpers and once-only
 * routines guarded by static flags. VerifyModule finds this assembly among the process's loaded
 * modules and passes its path and base address to the native library, falling back between two
 * entry points.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using DVDLib.Native;

namespace DVDLib
{	
	public class VisualizationControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Created in the components container, so Dispose releases it with the control.
		/// </summary>
		private System.Windows.Forms.Timer stateTimer;

		public int _stream = 0;
		public int plugin = 0;

		public VisualizationControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint | System.Windows.Forms.ControlStyles.Opaque | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.DoubleBuffer, true);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.stateTimer = new System.Windows.Forms.Timer(this.components);
			
			this.SuspendLayout();
			// 
			// stateTimer
			// 
			this.stateTimer.Interval = 30;
			this.stateTimer.Tick += new System.EventHandler(this.stateTimer_Tick);
			// 
			// VisualizationControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = NativeGuard.DecodeString("VgBpAHMAdQBhAGwAaQB6AGEAdABpAG8AbgBDAG8AbgB0AHIAbwBsAA==");
			this.Resize += new System.EventHandler(this.VisualizationControl_Resize);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Each tick calls Invalidate, so the control repaints about 33 times a second until stop
		/// is called.
		/// </summary>
		public void start()
		{
			
			this.stateTimer.Start();

		}       		


		public void stop()
		{
			this.stateTimer.Stop();
		}

		
		private void VisualizationControl_Resize(object sender, System.EventArgs e)
		{
			
		}

		private void stateTimer_Tick(object sender, System.EventArgs e)
		{
			this.Invalidate();
		}

	}
}

namespace DVDLib.Native
{
	internal class NativeGuard
	{
		[DllImport("DVDLib_nat.dll", SetLastError = false, CallingConvention=CallingConvention.StdCall)]
		public static extern bool versionDLL(string dllPath, int dllAddr);

		[DllImport("DVDLib_nat.dll", SetLastError=false, CallingConvention=CallingConvention.StdCall)]
		public static extern bool versionDLL_notRemoveable(string dllPath, int dllAddr);

		[DllImport("DVDLib_nat.dll", SetLastError=false, CallingConvention=CallingConvention.StdCall, CharSet=CharSet.Unicode)]
		public static extern void loadLib(string libname);

		/// <summary>
		/// The flag is set before the native call, so a failing loadLib is not retried on later
		/// calls.
		/// </summary>
		internal static void LoadNativeLibrary()
		{
			if(!libraryLoaded)
			{
				libraryLoaded=true;
				loadLib(typeof(NativeGuard).Assembly.Location);
			}
		}

		internal static void Check(bool condition)
		{
		}

		/// <summary>
		/// Each character is cut to its low byte and subtracted from 255; 'A' (65) becomes
		/// character 190.
		/// </summary>
		internal static string InvertString(string arg)
		{
			string outp = "";
			for(int i=0; i<arg.Length; i++)
				outp += (char) (255 - ((byte) arg[i]));
			return outp;
		}

		/// <summary>
		/// Base64 text is decoded to bytes and read back as UTF-16 little-endian text.
		/// </summary>
		internal static string DecodeString(string x)
		{
			byte[] xx = Convert.FromBase64String(x);
			return System.Text.Encoding.Unicode.GetString(xx, 0, xx.Length);
		}

		private static bool lockMessageShown = false;
		private static bool libraryLoaded = false;
		private static bool moduleVerified = false;

		/// <summary>
		/// Shows the message at most once per process, and any exception from the message box is
		/// swallowed.
		/// </summary>
		internal static void ShowLockMessage()
		{
			if (!lockMessageShown)
			{
				lockMessageShown = true;
				try
				{
					System.Windows.Forms.MessageBox.Show("", "Lock System");
				}
				catch
				{}
				
			}
		}

		/// <summary>
		/// Runs once; the loop stops at the first module whose file name equals this assembly's
		/// location.
		/// </summary>
		internal static void VerifyModule()
		{
			if (!moduleVerified)
			{
				moduleVerified=true;
				string filePath = typeof(NativeGuard).Assembly.Location.ToString();
                int k = 0;
				System.Diagnostics.Process thisNotePad = System.Diagnostics.Process.GetCurrentProcess();
				for(int i = 0; i < thisNotePad.Modules.Count; i++)
				{
					try
					{
						if (thisNotePad.Modules[i].FileName.ToString() == filePath.ToString())
						{
							k = thisNotePad.Modules[i].BaseAddress.ToInt32();

						    bool resZ;
							try
							{
								// If this entry point cannot be found, versionDLL is tried next,
								// and if that is missing too the user is told and the application
								// exits.
								resZ = NativeGuard.versionDLL_notRemoveable(filePath, k);
							}
							catch(System.DllNotFoundException)
							{
								bool res;
								try
								{
									res = versionDLL(filePath, k);
								}
								catch(System.DllNotFoundException)
								{
									try
									{
										System.Windows.Forms.MessageBox.Show("Can't find native library!  Please install the  native library to your local directory or to your system(32) directory."
											, "'DVDLib_nat.dll' not found!");
										System.Windows.Forms.Application.Exit();
										System.Windows.Forms.Application.DoEvents();
                                    }
									catch {}

								}
							}
							// Stops scanning once the matching module has been handled.
							break;
						}
					}
					catch(System.DllNotFoundException)
					{
					}
				}
			}

		}

	}
}
