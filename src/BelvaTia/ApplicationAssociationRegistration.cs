using System.Runtime.InteropServices;

namespace BelvaTia
{
    /// <summary>
    /// The Windows shell's default-program registration (Vista and later), as COM interop.
    /// </summary>
    public enum ASSOCIATIONTYPE
    {
        AT_URLPROTOCOL = 1
    }

    public enum ASSOCIATIONLEVEL
    {
        AL_USER = 2
    }

    [ComImport]
    [Guid("4e530b0a-e611-4c77-a3ac-9031d022281b")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IApplicationAssociationRegistration
    {
        [return: MarshalAs(UnmanagedType.LPWStr)]
        string QueryCurrentDefault([MarshalAs(UnmanagedType.LPWStr)] string pszQuery, int atQueryType, int alQueryLevel);

        [return: MarshalAs(UnmanagedType.Bool)]
        bool QueryAppIsDefault([MarshalAs(UnmanagedType.LPWStr)] string pszQuery, int atQueryType, int alQueryLevel, [MarshalAs(UnmanagedType.LPWStr)] string pszAppRegistryName);

        // QueryAppIsDefaultAll, which nothing here calls, holds this slot of the interface.
        void _VtblGap1_1();

        void SetAppAsDefault([MarshalAs(UnmanagedType.LPWStr)] string pszAppRegistryName, [MarshalAs(UnmanagedType.LPWStr)] string pszSet, int atSetType);
    }

    [ComImport]
    [Guid("591209c7-767b-42b2-9fba-44ee4615f2c7")]
    public class ApplicationAssociationRegistration
    {
    }
}
