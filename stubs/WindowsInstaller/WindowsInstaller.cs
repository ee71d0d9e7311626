// Stand-in for the COM interop types of the Windows Installer automation interface
// (ProgID "WindowsInstaller.Installer"), only the members DranodorMSI calls.
// Mono has no COM: Type.GetTypeFromProgID gives no type there, so DranodorMSI.Get_ProduktVersion
// ends in its catch and returns null; these types only let the library compile.
namespace WindowsInstaller
{
    public interface Installer
    {
        Database OpenDatabase(string DatabasePath, object OpenMode);
    }

    public interface Database
    {
        View OpenView(string Sql);
    }

    public interface View
    {
        void Execute(Record Params);
        Record Fetch();
        void Close();
    }

    public interface Record
    {
        string this[int Field] { get; }
    }
}
