/*
 * Writes per-user COM registrations under HKEY_CURRENT_USER\SOFTWARE\Classes for in-process
 * servers kept in C:\BelvaTia, so that COM can find them by CLSID or ProgID for the current user.
 * RegJrsysMSCrypto64 and RegJrsysMSCrypto register the same seven CLSIDs. The first points them at
 * the 64-bit DLL through RegistryWOW6432.SetRegKey64, and the second points them at the 32-bit DLL
 * through Microsoft.Win32.Registry.SetValue. RegCTSPKIToolCOM registers one more control with its
 * AppID, ProgIDs, interface and type library. The methods share no state and none needs another to
 * have run first. None has a try block, so an exception from a write stops the method partway and
 * leaves the earlier keys in place.
 */
using System;
using System.Windows.Forms;
using System.Management;
using log4net;


namespace BelvaTia
{
	public partial class BelvaTia : Form
	{
		/// <summary>
		/// Writes the registration of the seven MSCrypto classes for the 64-bit server
		/// jrsysMSCryptoX64.dll and its type library, one key at a time. Each call passes
		/// RegHive.HKEY_CURRENT_USER, a path relative to that hive, a value name and the data. The
		/// CLSIDs and ProgIDs are the same ones RegJrsysMSCrypto writes, so both methods name the
		/// classes identically.
		/// </summary>
		private void RegJrsysMSCrypto64()
		{
			// Each class gets the same ten writes in the same order. They are the description as
			// default value, the Implemented Categories key and two category subkeys with empty
			// data, InprocServer32 with the DLL path and ThreadingModel, ProgID, Programmable,
			// TypeLib and VersionIndependentProgID. A parent key is written before the keys below
			// it. This block is jrsysSmartCard.
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{3E638497-5F1F-4DEA-A9E2-F512F79934C5}", "", "jrsysSmartCard Class");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{3E638497-5F1F-4DEA-A9E2-F512F79934C5}\\Implemented Categories", "", "");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{3E638497-5F1F-4DEA-A9E2-F512F79934C5}\\Implemented Categories\\{7DD95801-9882-11CF-9FA9-00AA006C42C4}", "", "");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{3E638497-5F1F-4DEA-A9E2-F512F79934C5}\\Implemented Categories\\{7DD95802-9882-11CF-9FA9-00AA006C42C4}", "", "");
			// The InprocServer32 default value is the file COM loads the server from, so the DLL
			// must sit at exactly this path. ThreadingModel Apartment on the next line makes COM
			// create the object in a single-threaded apartment.
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{3E638497-5F1F-4DEA-A9E2-F512F79934C5}\\InprocServer32", "", "C:\\BelvaTia\\jrsysMSCryptoX64.dll");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{3E638497-5F1F-4DEA-A9E2-F512F79934C5}\\InprocServer32", "ThreadingModel", "Apartment");
			// The ProgID is JrsysMSCrypto plus the class name plus the .1 suffix.
			// VersionIndependentProgID, three lines below, drops the suffix.
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{3E638497-5F1F-4DEA-A9E2-F512F79934C5}\\ProgID", "", "JrsysMSCrypto.jrsysSmartCard.1");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{3E638497-5F1F-4DEA-A9E2-F512F79934C5}\\Programmable", "", "");
			// TypeLib ties the class to the library registered at the end of this method under the
			// same GUID.
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{3E638497-5F1F-4DEA-A9E2-F512F79934C5}\\TypeLib", "", "{865717BD-40DF-4162-836F-426EBF773167}");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{3E638497-5F1F-4DEA-A9E2-F512F79934C5}\\VersionIndependentProgID", "", "JrsysMSCrypto.jrsysSmartCard");
			// The jrsysPKCS11 class follows, with the same ten writes and the same DLL.
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{049CCCEE-F74A-4D06-8579-ED2882731035}", "", "jrsysPKCS11 Class");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{049CCCEE-F74A-4D06-8579-ED2882731035}\\Implemented Categories", "", "");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{049CCCEE-F74A-4D06-8579-ED2882731035}\\Implemented Categories\\{7DD95801-9882-11CF-9FA9-00AA006C42C4}", "", "");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{049CCCEE-F74A-4D06-8579-ED2882731035}\\Implemented Categories\\{7DD95802-9882-11CF-9FA9-00AA006C42C4}", "", "");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{049CCCEE-F74A-4D06-8579-ED2882731035}\\InprocServer32", "", "C:\\BelvaTia\\jrsysMSCryptoX64.dll");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{049CCCEE-F74A-4D06-8579-ED2882731035}\\InprocServer32", "ThreadingModel", "Apartment");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{049CCCEE-F74A-4D06-8579-ED2882731035}\\ProgID", "", "JrsysMSCrypto.jrsysPKCS11.1");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{049CCCEE-F74A-4D06-8579-ED2882731035}\\Programmable", "", "");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{049CCCEE-F74A-4D06-8579-ED2882731035}\\TypeLib", "", "{865717BD-40DF-4162-836F-426EBF773167}");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{049CCCEE-F74A-4D06-8579-ED2882731035}\\VersionIndependentProgID", "", "JrsysMSCrypto.jrsysPKCS11");
			// The jrsysUtils class follows, with the same ten-write pattern.
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{2AB6EF9B-B351-4815-AC2D-C891780AC4FF}", "", "jrsysUtils Classs");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{2AB6EF9B-B351-4815-AC2D-C891780AC4FF}\\Implemented Categories", "", "");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{2AB6EF9B-B351-4815-AC2D-C891780AC4FF}\\Implemented Categories\\{7DD95801-9882-11CF-9FA9-00AA006C42C4}", "", "");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{2AB6EF9B-B351-4815-AC2D-C891780AC4FF}\\Implemented Categories\\{7DD95802-9882-11CF-9FA9-00AA006C42C4}", "", "");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{2AB6EF9B-B351-4815-AC2D-C891780AC4FF}\\InprocServer32", "", "C:\\BelvaTia\\jrsysMSCryptoX64.dll");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{2AB6EF9B-B351-4815-AC2D-C891780AC4FF}\\InprocServer32", "ThreadingModel", "Apartment");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{2AB6EF9B-B351-4815-AC2D-C891780AC4FF}\\ProgID", "", "JrsysMSCrypto.jrsysUtils.1");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{2AB6EF9B-B351-4815-AC2D-C891780AC4FF}\\Programmable", "", "");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{2AB6EF9B-B351-4815-AC2D-C891780AC4FF}\\TypeLib", "", "{865717BD-40DF-4162-836F-426EBF773167}");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{2AB6EF9B-B351-4815-AC2D-C891780AC4FF}\\VersionIndependentProgID", "", "JrsysMSCrypto.jrsysUtils");
			// The jrsysCertificate class follows, with the same ten-write pattern.
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{5434D9A8-2B40-4514-AD05-7225C5A4606F}", "", "jrsysCertificate Class");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{5434D9A8-2B40-4514-AD05-7225C5A4606F}\\Implemented Categories", "", "");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{5434D9A8-2B40-4514-AD05-7225C5A4606F}\\Implemented Categories\\{7DD95801-9882-11CF-9FA9-00AA006C42C4}", "", "");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{5434D9A8-2B40-4514-AD05-7225C5A4606F}\\Implemented Categories\\{7DD95802-9882-11CF-9FA9-00AA006C42C4}", "", "");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{5434D9A8-2B40-4514-AD05-7225C5A4606F}\\InprocServer32", "", "C:\\BelvaTia\\jrsysMSCryptoX64.dll");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{5434D9A8-2B40-4514-AD05-7225C5A4606F}\\InprocServer32", "ThreadingModel", "Apartment");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{5434D9A8-2B40-4514-AD05-7225C5A4606F}\\ProgID", "", "JrsysMSCrypto.jrsysCertificate.1");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{5434D9A8-2B40-4514-AD05-7225C5A4606F}\\Programmable", "", "");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{5434D9A8-2B40-4514-AD05-7225C5A4606F}\\TypeLib", "", "{865717BD-40DF-4162-836F-426EBF773167}");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{5434D9A8-2B40-4514-AD05-7225C5A4606F}\\VersionIndependentProgID", "", "JrsysMSCrypto.jrsysCertificate");
			// The jrsysMSCsp class follows, with the same ten-write pattern.
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{2461486C-3CF4-4259-B9EE-58FB4D1E7874}", "", "jrsysMSCsp Class");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{2461486C-3CF4-4259-B9EE-58FB4D1E7874}\\Implemented Categories", "", "");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{2461486C-3CF4-4259-B9EE-58FB4D1E7874}\\Implemented Categories\\{7DD95801-9882-11CF-9FA9-00AA006C42C4}", "", "");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{2461486C-3CF4-4259-B9EE-58FB4D1E7874}\\Implemented Categories\\{7DD95802-9882-11CF-9FA9-00AA006C42C4}", "", "");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{2461486C-3CF4-4259-B9EE-58FB4D1E7874}\\InprocServer32", "", "C:\\BelvaTia\\jrsysMSCryptoX64.dll");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{2461486C-3CF4-4259-B9EE-58FB4D1E7874}\\InprocServer32", "ThreadingModel", "Apartment");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{2461486C-3CF4-4259-B9EE-58FB4D1E7874}\\ProgID", "", "JrsysMSCrypto.jrsysMSCsp.1");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{2461486C-3CF4-4259-B9EE-58FB4D1E7874}\\Programmable", "", "");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{2461486C-3CF4-4259-B9EE-58FB4D1E7874}\\TypeLib", "", "{0DEE7654-5528-48D2-9AF0-EBB88FC36644}");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{2461486C-3CF4-4259-B9EE-58FB4D1E7874}\\VersionIndependentProgID", "", "JrsysMSCrypto.jrsysMSCsp");
			// The jrsysMSCapi class follows, with the same ten-write pattern.
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{8FA5BE62-FD16-4133-8A41-B883C050C12E}", "", "jrsysMSCapi Class");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{8FA5BE62-FD16-4133-8A41-B883C050C12E}\\Implemented Categories", "", "");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{8FA5BE62-FD16-4133-8A41-B883C050C12E}\\Implemented Categories\\{7DD95801-9882-11CF-9FA9-00AA006C42C4}", "", "");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{8FA5BE62-FD16-4133-8A41-B883C050C12E}\\Implemented Categories\\{7DD95802-9882-11CF-9FA9-00AA006C42C4}", "", "");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{8FA5BE62-FD16-4133-8A41-B883C050C12E}\\InprocServer32", "", "C:\\BelvaTia\\jrsysMSCryptoX64.dll");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{8FA5BE62-FD16-4133-8A41-B883C050C12E}\\InprocServer32", "ThreadingModel", "Apartment");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{8FA5BE62-FD16-4133-8A41-B883C050C12E}\\ProgID", "", "JrsysMSCrypto.jrsysMSCapi.1");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{8FA5BE62-FD16-4133-8A41-B883C050C12E}\\Programmable", "", "");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{8FA5BE62-FD16-4133-8A41-B883C050C12E}\\TypeLib", "", "{865717BD-40DF-4162-836F-426EBF773167}");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{8FA5BE62-FD16-4133-8A41-B883C050C12E}\\VersionIndependentProgID", "", "JrsysMSCrypto.jrsysMSCapi");
			// The jrsysCrypto class, the last of the seven, follows with the same ten-write
			// pattern.
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{ED55D3D0-BDA0-4C42-95ED-88FD808298F1}", "", "jrsysCrypto Class");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{ED55D3D0-BDA0-4C42-95ED-88FD808298F1}\\Implemented Categories", "", "");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{ED55D3D0-BDA0-4C42-95ED-88FD808298F1}\\Implemented Categories\\{7DD95801-9882-11CF-9FA9-00AA006C42C4}", "", "");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{ED55D3D0-BDA0-4C42-95ED-88FD808298F1}\\Implemented Categories\\{7DD95802-9882-11CF-9FA9-00AA006C42C4}", "", "");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{ED55D3D0-BDA0-4C42-95ED-88FD808298F1}\\InprocServer32", "", "C:\\BelvaTia\\jrsysMSCryptoX64.dll");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{ED55D3D0-BDA0-4C42-95ED-88FD808298F1}\\InprocServer32", "ThreadingModel", "Apartment");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{ED55D3D0-BDA0-4C42-95ED-88FD808298F1}\\ProgID", "", "JrsysMSCrypto.jrsysCrypto.1");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{ED55D3D0-BDA0-4C42-95ED-88FD808298F1}\\Programmable", "", "");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{ED55D3D0-BDA0-4C42-95ED-88FD808298F1}\\TypeLib", "", "{865717BD-40DF-4162-836F-426EBF773167}");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\CLSID\\{ED55D3D0-BDA0-4C42-95ED-88FD808298F1}\\VersionIndependentProgID", "", "JrsysMSCrypto.jrsysCrypto");
			// This is the type library registration: the GUID key, then version 1.0 with the
			// library's description, then locale subkey 0, then win64 holding the library file for
			// 64-bit clients. FLAGS 0 and HELPDIR sit under the version key.
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\TypeLib\\{865717BD-40DF-4162-836F-426EBF773167}", "", "");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\TypeLib\\{865717BD-40DF-4162-836F-426EBF773167}\\1.0", "", "JrsysMSCryptoX64 1.0.0.10 Type Library");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\TypeLib\\{865717BD-40DF-4162-836F-426EBF773167}\\1.0\\0", "", "");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\TypeLib\\{865717BD-40DF-4162-836F-426EBF773167}\\1.0\\0\\win64", "", "C:\\BelvaTia\\JrsysMSCryptoX64.dll");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\TypeLib\\{865717BD-40DF-4162-836F-426EBF773167}\\1.0\\FLAGS", "", "0");
			RegistryWOW6432.SetRegKey64(RegHive.HKEY_CURRENT_USER, "SOFTWARE\\Classes\\TypeLib\\{865717BD-40DF-4162-836F-426EBF773167}\\1.0\\HELPDIR", "", "C:\\BelvaTia\\");
		}
		/// <summary>
		/// Registers the 32-bit MSCrypto COM classes, the twin of RegJrsysMSCrypto64, under the
		/// current user's Classes key with Registry.SetValue. All of them live in
		/// C:\BelvaTia\JrsysMSCrypto.dll and share the type library that CheckEvn looks for.
		/// </summary>
		private void RegJrsysMSCrypto()
		{
			// Each row pairs a CLSID with the class name that the loop turns into the description
			// and both ProgIDs. For row 0 the loop writes jrsysSmartCard Class,
			// JrsysMSCrypto.jrsysSmartCard.1 and JrsysMSCrypto.jrsysSmartCard. A new row registers
			// one more class against the same DLL and type library.
			string[,] Classes = {
				{ "{3E638497-5F1F-4DEA-A9E2-F512F79934C5}", "jrsysSmartCard" },
				{ "{049CCCEE-F74A-4D06-8579-ED2882731035}", "jrsysPKCS11" },
				{ "{2AB6EF9B-B351-4815-AC2D-C891780AC4FF}", "jrsysUtils" },
				{ "{5434D9A8-2B40-4514-AD05-7225C5A4606F}", "jrsysCertificate" },
				{ "{2461486C-3CF4-4259-B9EE-58FB4D1E7874}", "jrsysMSCsp" },
				{ "{8FA5BE62-FD16-4133-8A41-B883C050C12E}", "jrsysMSCapi" },
				{ "{ED55D3D0-BDA0-4C42-95ED-88FD808298F1}", "jrsysCrypto" }
			};
			// GetLength(0) counts the rows, seven here, while GetLength(1) would count the two
			// columns. The bound has to stay on dimension 0.
			for (int i = 0; i < Classes.GetLength(0); i++)
			{
				// Registry.SetValue needs a full key name that starts with the root key name. That
				// is why the hive is part of this string rather than a separate argument as in
				// SetRegKey64.
				string CLSIDKey = "HKEY_CURRENT_USER\\SOFTWARE\\Classes\\CLSID\\" + Classes[i, 0];
				// An empty value name sets the key's default value. SetValue creates a missing key
				// and overwrites existing data, so running the method again rewrites the same
				// entries.
				Microsoft.Win32.Registry.SetValue(CLSIDKey, "", Classes[i, 1] + " Class");
				// The Implemented Categories key itself gets no write of its own here. SetValue
				// creates it as a parent of the category subkey, but without a default value.
				Microsoft.Win32.Registry.SetValue(CLSIDKey + "\\Implemented Categories\\{7DD95801-9882-11CF-9FA9-00AA006C42C4}", "", "");
				Microsoft.Win32.Registry.SetValue(CLSIDKey + "\\Implemented Categories\\{7DD95802-9882-11CF-9FA9-00AA006C42C4}", "", "");
				// All seven classes point at the one 32-bit DLL, which COM loads from this fixed
				// path. Moving the install folder means changing the path strings in this method.
				Microsoft.Win32.Registry.SetValue(CLSIDKey + "\\InprocServer32", "", "C:\\BelvaTia\\JrsysMSCrypto.dll");
				Microsoft.Win32.Registry.SetValue(CLSIDKey + "\\InprocServer32", "ThreadingModel", "Apartment");
				// The name column fills in the ProgID. For row 3 this gives
				// JrsysMSCrypto.jrsysCertificate.1.
				Microsoft.Win32.Registry.SetValue(CLSIDKey + "\\ProgID", "", "JrsysMSCrypto." + Classes[i, 1] + ".1");
				Microsoft.Win32.Registry.SetValue(CLSIDKey + "\\Programmable", "", "");
				// Every class points at the single type library registered after the loop under
				// this GUID.
				Microsoft.Win32.Registry.SetValue(CLSIDKey + "\\TypeLib", "", "{0DEE7654-5528-48D2-9AF0-EBB88FC36644}");
				Microsoft.Win32.Registry.SetValue(CLSIDKey + "\\VersionIndependentProgID", "", "JrsysMSCrypto." + Classes[i, 1]);
			}
			// This is written once, after the loop, because the seven classes share the library.
			// The GUID key and the 1.0\0 locale key get no explicit write, because SetValue
			// creates them as parents of the keys written here.
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\TypeLib\\{0DEE7654-5528-48D2-9AF0-EBB88FC36644}\\1.0", "", "JrsysMSCrypto 1.0 Type Library");
			// The win32 entry under locale 0 holds the library file for 32-bit clients, and here
			// it is the same DLL that serves the classes.
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\TypeLib\\{0DEE7654-5528-48D2-9AF0-EBB88FC36644}\\1.0\\0\\win32", "", "C:\\BelvaTia\\JrsysMSCrypto.dll");
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\TypeLib\\{0DEE7654-5528-48D2-9AF0-EBB88FC36644}\\1.0\\FLAGS", "", "0");
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\TypeLib\\{0DEE7654-5528-48D2-9AF0-EBB88FC36644}\\1.0\\HELPDIR", "", "C:\\BelvaTia\\");
		}
		/// <summary>
		/// Registers the CTSPKIToolCOMCtrl class from C:\BelvaTia\CTSPKIToolCOM.dll under the
		/// current user's Classes key. SetValue creates missing parent keys, so the writes of empty
		/// default values only add empty data to keys that later writes would create anyway.
		/// </summary>
		private void RegCTSPKIToolCOM()
		{
			// This AppID key is named by the GUID that the CLSID key's AppID value points back to.
			// The next line maps the DLL file name to the same AppID.
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\AppID\\{B9658DD0-D36E-402A-B1B1-7FA0A55D4842}", "", "CTSPKIToolCOM");
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\AppID\\CTSPKIToolCOM.DLL", "AppID", "{B9658DD0-D36E-402A-B1B1-7FA0A55D4842}");
			// The CLSID key holds the description as its default value and an AppID value. That
			// value must equal the AppID GUID above for the two to be linked.
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\CLSID\\{2F87BE3E-5848-42AF-973E-0253C3792456}", "", "CTSPKIToolCOMCtrl Class");
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\CLSID\\{2F87BE3E-5848-42AF-973E-0253C3792456}", "AppID", "{B9658DD0-D36E-402A-B1B1-7FA0A55D4842}");
			// As with the MSCrypto classes, the server path is fixed, and ThreadingModel Apartment
			// puts the object in a single-threaded apartment.
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\CLSID\\{2F87BE3E-5848-42AF-973E-0253C3792456}\\InprocServer32", "", "C:\\BelvaTia\\CTSPKIToolCOM.dll");
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\CLSID\\{2F87BE3E-5848-42AF-973E-0253C3792456}\\InprocServer32", "ThreadingModel", "Apartment");
			// ProgID and VersionIndependentProgID on the CLSID key point to the names. The ProgID
			// keys written below point back through their CLSID subkeys, so the GUID and the names
			// must agree in both directions.
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\CLSID\\{2F87BE3E-5848-42AF-973E-0253C3792456}\\ProgID", "", "CTSPKIToolCOM.CTSPKIToolCOMCtrl.1");
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\CLSID\\{2F87BE3E-5848-42AF-973E-0253C3792456}\\Programmable", "", "");
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\CLSID\\{2F87BE3E-5848-42AF-973E-0253C3792456}\\TypeLib", "", "{5C9F7DCD-737C-47C9-A65E-DEA69B73ACE2}");
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\CLSID\\{2F87BE3E-5848-42AF-973E-0253C3792456}\\VersionIndependentProgID", "", "CTSPKIToolCOM.CTSPKIToolCOMCtrl");
			// This is the version-independent ProgID key, which a client uses when it asks for the
			// class by name. Its CLSID subkey resolves the name directly, and CurVer names the .1
			// ProgID as the current version.
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\CTSPKIToolCOM.CTSPKIToolCOMCtrl", "", "CTSPKIToolCOMCtrl Class");
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\CTSPKIToolCOM.CTSPKIToolCOMCtrl\\CLSID", "", "{2F87BE3E-5848-42AF-973E-0253C3792456}");
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\CTSPKIToolCOM.CTSPKIToolCOMCtrl\\CurVer", "", "CTSPKIToolCOM.CTSPKIToolCOMCtrl.1");
			// The versioned ProgID resolves to the same CLSID as the version-independent one.
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\CTSPKIToolCOM.CTSPKIToolCOMCtrl.1", "", "CTSPKIToolCOMCtrl Class");
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\CTSPKIToolCOM.CTSPKIToolCOMCtrl.1\\CLSID", "", "{2F87BE3E-5848-42AF-973E-0253C3792456}");
			// Registers the control's interface under its IID, with the interface name as the
			// default value.
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\Interface\\{DBC6EB2E-3FD9-41FE-AD93-F79A5C3D7DCF}", "", "ICTSPKIToolCOMCtrl");
			// ProxyStubClsid and ProxyStubClsid32 hold the same CLSID. That CLSID names the class
			// COM uses to marshal this interface between apartments.
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\Interface\\{DBC6EB2E-3FD9-41FE-AD93-F79A5C3D7DCF}\\ProxyStubClsid", "", "{00020424-0000-0000-C000-000000000046}");
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\Interface\\{DBC6EB2E-3FD9-41FE-AD93-F79A5C3D7DCF}\\ProxyStubClsid32", "", "{00020424-0000-0000-C000-000000000046}");
			// TypeLib and its Version value name the library that describes the interface. They
			// have to match the TypeLib GUID and the 1.0 key registered below.
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\Interface\\{DBC6EB2E-3FD9-41FE-AD93-F79A5C3D7DCF}\\TypeLib", "", "{5C9F7DCD-737C-47C9-A65E-DEA69B73ACE2}");
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\Interface\\{DBC6EB2E-3FD9-41FE-AD93-F79A5C3D7DCF}\\TypeLib", "Version", "1.0");
			// The type library uses the same layout as the MSCrypto libraries: GUID key, version
			// 1.0 with its description, locale 0, then the platform key with the file path.
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\TypeLib\\{5C9F7DCD-737C-47C9-A65E-DEA69B73ACE2}", "", "");
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\TypeLib\\{5C9F7DCD-737C-47C9-A65E-DEA69B73ACE2}\\1.0", "", "CTSPKIToolCOM 1.0 型別程式庫");
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\TypeLib\\{5C9F7DCD-737C-47C9-A65E-DEA69B73ACE2}\\1.0\\0", "", "");
			// This method writes only a win32 entry, so it registers the library for 32-bit
			// clients alone.
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\TypeLib\\{5C9F7DCD-737C-47C9-A65E-DEA69B73ACE2}\\1.0\\0\\win32", "", "C:\\BelvaTia\\CTSPKIToolCOM.dll");
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\TypeLib\\{5C9F7DCD-737C-47C9-A65E-DEA69B73ACE2}\\1.0\\FLAGS", "", "0");
			Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Classes\\TypeLib\\{5C9F7DCD-737C-47C9-A65E-DEA69B73ACE2}\\1.0\\HELPDIR", "", "C:\\BelvaTia\\");
		}
    }
}
