/*
 * Starts the program: loads log4net settings, applies visual styles and text rendering defaults,
 * then runs the BelvaTia form.
 */
using System;
using System.Windows.Forms;

namespace BelvaTia
{
	static class Program
	{
		/// <summary>
		/// 應用程式的主要進入點。
		/// </summary>
		[STAThread]
		static void Main()
		{
			log4net.Config.XmlConfigurator.Configure();
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new BelvaTia());
		}
	}
}
