/*
 * Wraps one SQLite database of groups and computers. Open binds a connection and one reusable
 * command, and every later call runs its table helpers through that command, so Open must come
 * first and Close last. DatabaseTORVETO_Create builds the file and then its tables in a fixed
 * order through a table-creation delegate. The group and computer methods each look a record up by
 * name, check whether it exists, write, and then look it up again. Each failed check goes through
 * ErrorException with an error code and the name involved.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static SQL_Library.Typ;
using SQL_Library;
using System.Data.SQLite;
using System.IO;

namespace SQL_Library
{
    public class HDGuard
    {
        /// <summary>
        /// Shared by every table call after Open; Close disposes it before closing the connection.
        /// </summary>
        private SQLiteConnection _connection;
        private SQLiteCommand _command;

        private string _pathDatabase;
        /// <summary>
        /// Code of the last reported failure; ErrorException and DatabaseTORVETO_Create_Table set
        /// it before reporting.
        /// </summary>
        private int _errorCode;

        public SQLiteConnection Connection
        {
            set { _connection = value; }
            get { return _connection; }
        }
        public SQLiteCommand Command
        {
            set { _command = value; }
            get { return _command; }
        }
        public int ErrorCode
        {
            set { _errorCode = value; }
            get { return _errorCode; }
        }

        public HDGuard()
        { }

        /// <summary>
        /// Stores the code, then fills that code's message text with info as its {0} placeholder
        /// and passes code and message to SqlExcetion.throwException. The callers in this class
        /// have no return of their own after the call, so a failed check ends their work only by
        /// way of throwException.
        /// </summary>
        private void ErrorException(int errorCode, string info)
        {
            _errorCode = errorCode;
            string message = string.Format(SqlExcetion.SQL_Errors.Messages[errorCode], info);
            SqlExcetion.throwException(errorCode, message);
        }
        /// <summary>
        /// The connection comes from SQL_Main.Open, and the command is bound to it, so all later
        /// helpers share this one command object.
        /// </summary>
        public void Open(string database, string password)
        {
            _connection = SQL_Main.Open(database, password);
            _command = new SQLiteCommand(_connection);
            // The file path is kept for DatabaseTORVETO_Create, which works on this path.
            _pathDatabase = _connection.FileName;
        }
        public bool Close()
        {
            // A Close without a prior Open finds no command here and hands a null connection to
            // SQL_Main.Close.
            if (_command != null) _command.Dispose();
            return SQL_Main.Close(_connection);
        }

        /// <summary>
        /// Needs Open first, since the target path is taken from the open connection.
        /// </summary>
        public bool DatabaseTORVETO_Create()
        {

            bool OK = SQL_Main.CreateFile(_pathDatabase);
            // Whether the file is there is decided by File.Exists on the same path; a missing file
            // is reported as FILE_EXISTS_NOT with the path.
            OK = File.Exists(_pathDatabase);
            if (OK == false)
            {
                ErrorException(SqlExcetion.SQL_Errors.Code.FILE_EXISTS_NOT, _pathDatabase);
            }

            Delegate_TableCreate delegateTableCreate;
            //*******************  Version  *********************************
            delegateTableCreate = Tabelle_Version.Create;
            // The eight tables are created in this order: version, groups, computers, passwords,
            // logon, licence, master and WinReg. The resource string only names the table in an
            // error message.
            DatabaseTORVETO_Create_Table(delegateTableCreate, RESOURCE.Resource_Tabellen.Tabelle00_GLOBAL_VERSION);

            //*******************  GLOBAL Gruppen  *********************************
            delegateTableCreate = Tabelle_Gruppe_Global.Create;
            DatabaseTORVETO_Create_Table(delegateTableCreate, RESOURCE.Resource_Tabellen.Tabelle01_GLOBAL_GROUPS);

            //*******************  GLOBAL Hardware Guard Computer  *********************************
            delegateTableCreate = Tabelle_Computer_Global_HDG.Create;
            DatabaseTORVETO_Create_Table(delegateTableCreate, RESOURCE.Resource_Tabellen.Tabelle02_GLOBAL_COMPUTER);

            //*******************  GLOBAL Pc an Web-Computer w Passwort  *********************************
            delegateTableCreate = Tabelle_PcwPw_Global.Create;
            DatabaseTORVETO_Create_Table(delegateTableCreate, RESOURCE.Resource_Tabellen.Tabelle03_GLOBAL_PASSWORD);
            //*******************  User Logon Windows  *********************************
            delegateTableCreate = Tabelle_Logon_Global.Create;
            DatabaseTORVETO_Create_Table(delegateTableCreate, RESOURCE.Resource_Tabellen.Tabelle05_GLOBAL_LOGON);
            //*******************  Lizenz Windows  *********************************
            delegateTableCreate = Tabelle_Lizenz_Global.Create;
            DatabaseTORVETO_Create_Table(delegateTableCreate, RESOURCE.Resource_Tabellen.Tabelle05_GLOBAL_LIZENZ);
            //*******************  Master Passwort  *********************************
            delegateTableCreate = Tabelle_Master_Global.Create;
            DatabaseTORVETO_Create_Table(delegateTableCreate, RESOURCE.Resource_Tabellen.Tabelle05_GLOBAL_MASTER);
            //*******************  User Win-Reg  *********************************
            delegateTableCreate = Tabelle_WinReg_Global.Create;
            DatabaseTORVETO_Create_Table(delegateTableCreate, RESOURCE.Resource_Tabellen.Tabelle05_GLOBAL_WINREG);
            return true;
        }
        /// <summary>
        /// The handler gets the shared command and true as its second argument. tableName is not
        /// passed to the handler; it only fills the TABLE_CREATE message when the handler returns
        /// false.
        /// </summary>
        private void DatabaseTORVETO_Create_Table(Delegate_TableCreate handler, string tableName)
        {
            bool OK = handler(_command, true);
            if (OK)
            { }
            else
            {
                _errorCode = SqlExcetion.SQL_Errors.Code.TABLE_CREATE;
                ErrorException(_errorCode, tableName);
            }
        }

        //***************  Group  ***********************************************
        public List<TabelleGruppe> Group_GetList_ALL()
        {
            // Only the list is returned, so a caller cannot tell an empty table from a failed
            // read.
            List<TabelleGruppe> list = new List<TabelleGruppe>();
            Tabelle_Gruppe_Global.Select_All(_command, ref list);
            return list;
        }
        /// <summary>
        /// Adds a group under an optional parent given by name; a null nameParents gives
        /// Const.IDX_GROUP_NO_PARENTS. One record serves all three lookups, so Name is set back to
        /// nameGroup before the insert. Example: new group A under B (IDX 4). The lookup of A must
        /// fail, the lookup of B reads IDX 4, and IDX_Parents becomes 4. Name is then set back to
        /// A, the row is inserted and looked up again.
        /// </summary>
        public bool Group_Insert(string nameGroup, string nameParents, uint ID)
        {
            TabelleGruppe tbGruppe = new TabelleGruppe();
            tbGruppe.Name = nameGroup;
            // A hit here means the name is already taken, reported as GROUP_EXISTS.
            bool OK = Tabelle_Gruppe_Global.Select_Name(_command, ref tbGruppe);
            if (OK)
            { ErrorException(SqlExcetion.SQL_Errors.Code.GROUP_EXISTS, tbGruppe.Name); }
            tbGruppe.IDX_Parents = Const.IDX_GROUP_NO_PARENTS;
            if (nameParents != null)
            {
                tbGruppe.Name = nameParents;
                OK = Tabelle_Gruppe_Global.Select_Name(_command, ref tbGruppe);
                if (!OK)
                { ErrorException(SqlExcetion.SQL_Errors.Code.GROUP_EXISTS_NOT, tbGruppe.Name); }
                // The parent lookup has read the parent's IDX into tbGruppe, and that IDX becomes
                // the new group's parent index.
                tbGruppe.IDX_Parents = tbGruppe.IDX;
            }
            tbGruppe.Name = nameGroup;
            OK = Tabelle_Gruppe_Global.Insert(_command, tbGruppe);
            if (!OK)
            { ErrorException(SqlExcetion.SQL_Errors.Code.GROUP_INSERT, tbGruppe.Name); }
            //************* testen
            OK = Tabelle_Gruppe_Global.Select_Name(_command, ref tbGruppe);
            // After the insert the group must be found by name; otherwise GROUP_EXISTS_NOT is
            // reported.
            if (!OK)
            { ErrorException(SqlExcetion.SQL_Errors.Code.GROUP_EXISTS_NOT, tbGruppe.Name); }
            return true;
        }
        /// <summary>
        /// Changes only the parent of an existing group. nameGroup selects the row and is written
        /// back as the same name, and a null nameParents writes Const.IDX_GROUP_NO_PARENTS.
        /// </summary>
        public bool Group_Update(string nameGroup, string nameParents)
        {
            TabelleGruppe tbGruppe = new TabelleGruppe();
            tbGruppe.Name = nameGroup;
            bool OK = Tabelle_Gruppe_Global.Select_Name(_command, ref tbGruppe);
            if (!OK)
            { ErrorException(SqlExcetion.SQL_Errors.Code.GROUP_EXISTS_NOT, tbGruppe.Name); }
            // The group's own IDX is saved because the parent lookup below overwrites
            // tbGruppe.IDX. Example: group A has IDX 7 and parent B has IDX 3. After the lookup
            // tbGruppe.IDX is 3; it is set back to 7, and IDX_Parents becomes 3.
            int myIDX = tbGruppe.IDX;
            int idxParent = Const.IDX_GROUP_NO_PARENTS;
            if (nameParents != null)
            {
                tbGruppe.Name = nameParents;
                OK = Tabelle_Gruppe_Global.Select_Name(_command, ref tbGruppe);
                if (!OK)
                { ErrorException(SqlExcetion.SQL_Errors.Code.GROUP_EXISTS_NOT, tbGruppe.Name); }
                idxParent = tbGruppe.IDX;
            }
            tbGruppe.IDX = myIDX;
            tbGruppe.Name = nameGroup;
            tbGruppe.IDX_Parents = idxParent;
            OK = Tabelle_Gruppe_Global.Update(_command, tbGruppe);
            if (!OK)
            { ErrorException(SqlExcetion.SQL_Errors.Code.GROUP_UPDATE, nameGroup); }
            return true;
        }
        /// <summary>
        /// The group must exist, and the read of groups whose parent index equals its IDX must
        /// succeed before the row is deleted by name.
        /// </summary>
        public bool Group_Delete(string nameGroup)
        {
            TabelleGruppe tbGruppe = new TabelleGruppe();
            tbGruppe.Name = nameGroup;
            bool OK = Tabelle_Gruppe_Global.Select_Name(_command, ref tbGruppe);
            if (!OK)
            { ErrorException(SqlExcetion.SQL_Errors.Code.GROUP_EXISTS_NOT, nameGroup); }
            List<TabelleGruppe> list = new List<TabelleGruppe>();
            OK = Tabelle_Gruppe_Global.Select_idxParents(_command, tbGruppe.IDX, ref list);
            if (!OK)
            { ErrorException(SqlExcetion.SQL_Errors.Code.GROUP_SELECT, nameGroup); }
            OK = Tabelle_Gruppe_Global.Delete(_command, nameGroup);
            if (!OK)
            { ErrorException(SqlExcetion.SQL_Errors.Code.GROUP_DELETE, nameGroup); }
            // A successful lookup after the delete means the row is still there, reported as
            // GROUP_EXISTS.
            OK = Tabelle_Gruppe_Global.Select_Name(_command, ref tbGruppe);
            if (OK)
            { ErrorException(SqlExcetion.SQL_Errors.Code.GROUP_EXISTS, nameGroup); }
            return true;
        }

        //***************  Computer  ***********************************************
        public List<TabelleComputer> Computer_GetList_ALL()
        {
            // As with groups, only the list is returned, with no success flag.
            List<TabelleComputer> list = new List<TabelleComputer>();
            Tabelle_Computer_Global_HDG.Select_All(_command, ref list);
            return list;
        }
        /// <summary>
        /// Adds a computer to an existing group. The name must be new and the group must exist, and
        /// the given MAC becomes both the current and the default address. Then the row is looked
        /// up again by name as a check.
        /// </summary>
        public bool Computer_Insert(string nameComputer, string nameGruppe, string mac)
        {

            TabelleComputer tbComputer = new TabelleComputer();
            TabelleGruppe tbGruppe = new TabelleGruppe();
            //Computer************* 
            tbComputer.Name = nameComputer;
            bool OK = Tabelle_Computer_Global_HDG.Select_Name(_command, ref tbComputer);
            if (OK)
            { ErrorException(SqlExcetion.SQL_Errors.Code.COMPUTER_EXISTS, tbComputer.Name); }
            //Gruppe   IDX-Gueltigkeit
            tbGruppe.Name = nameGruppe;
            OK = Tabelle_Gruppe_Global.Select_Name(_command, ref tbGruppe);
            if (!OK)
            { ErrorException(SqlExcetion.SQL_Errors.Code.GROUP_EXISTS_NOT, tbGruppe.Name); }
            //Computer************
            tbComputer.IDX_GLOBAL_GROUPS = tbGruppe.IDX;
            // MAC_Default starts equal to the current MAC. Computer_Update only fills it when it
            // is null or empty, so this first value stays the default.
            tbComputer.MAC_Adresse = mac;
            tbComputer.MAC_Default = mac;
            OK = Tabelle_Computer_Global_HDG.Insert(_command, tbComputer);
            if (!OK)
            { ErrorException(SqlExcetion.SQL_Errors.Code.COMPUTER_INSERT, tbComputer.Name); }
            //************ testen
            tbComputer.Name = nameComputer;
            OK = Tabelle_Computer_Global_HDG.Select_Name(_command, ref tbComputer);
            if (!OK)
            { ErrorException(SqlExcetion.SQL_Errors.Code.COMPUTER_EXISTS_NOT, tbComputer.Name); }
            return true;

        }
        /// <summary>
        /// Moves a computer to another group and/or changes its MAC. It writes only when the group
        /// index or the MAC differs from the stored row, and returns true in both cases.
        /// </summary>
        public bool Computer_Update(string nameComputer, string nameGruppe, string mac)
        {
            TabelleComputer tbComputer = new TabelleComputer();
            TabelleComputer old_tbComputer = new TabelleComputer();
            //Computer************* 
            old_tbComputer.Name = nameComputer;
            bool OK = Tabelle_Computer_Global_HDG.Select_Name(_command, ref old_tbComputer);
            if (!OK)
            { ErrorException(SqlExcetion.SQL_Errors.Code.COMPUTER_EXISTS_NOT, nameComputer); }
            tbComputer.IDX = old_tbComputer.IDX;

            //Gruppe   IDX-Gueltigkeit
            TabelleGruppe tbGruppe = new TabelleGruppe();
            tbGruppe.Name = nameGruppe;
            OK = Tabelle_Gruppe_Global.Select_Name(_command, ref tbGruppe);
            if (!OK)
            { ErrorException(SqlExcetion.SQL_Errors.Code.GROUP_EXISTS_NOT, tbGruppe.Name); }
            //Computer************
            bool ok;
            // Example: stored group IDX 2 with MAC X. A call naming a group with IDX 2 and MAC X
            // writes nothing. A group with IDX 5, or a different MAC, leads to the update below.
            if (nameGruppe == tbGruppe.Name && 
                old_tbComputer.IDX_GLOBAL_GROUPS == tbGruppe.IDX &&
                old_tbComputer.MAC_Adresse == mac )
            {
                ok = true;
            }
            else
            {
                tbComputer = old_tbComputer;
                tbComputer.IDX_GLOBAL_GROUPS = tbGruppe.IDX;
                tbComputer.MAC_Adresse = mac;
                // The default MAC is filled only when it is null or empty, so the first recorded
                // MAC survives later changes of MAC_Adresse.
                if (tbComputer.MAC_Default == null || tbComputer.MAC_Default == String.Empty)
                { tbComputer.MAC_Default = mac; }

                OK = Tabelle_Computer_Global_HDG.Update(_command, tbComputer);
                if (!OK)
                { ErrorException(SqlExcetion.SQL_Errors.Code.COMPUTER_UPDATE, nameComputer); }
                ok = true;
            }
            return ok;

        }
        /// <summary>
        /// The computer is looked up first because its IDX is still needed after its row is gone.
        /// The TORVETO_Auftrag rows are deleted by that IDX once the computer row is removed. A
        /// final successful lookup means the delete did not take effect.
        /// </summary>
        public bool Computer_Delete(string name)
        {
            TabelleComputer tbComputer = new TabelleComputer();
            tbComputer.Name = name;
            //Computer************* 
            bool OK = Tabelle_Computer_Global_HDG.Select_Name(_command, ref tbComputer);
            if (!OK)
            { ErrorException(SqlExcetion.SQL_Errors.Code.COMPUTER_EXISTS_NOT, name); }
            OK = Tabelle_Computer_Global_HDG.Delete(_command, name);
            if (!OK)
            { ErrorException(SqlExcetion.SQL_Errors.Code.COMPUTER_DELETE, name); }
            OK = Tabelle_TORVETO_Auftrag.Delete_Idx(_command, tbComputer.IDX);
            if (!OK)
            { ErrorException(SqlExcetion.SQL_Errors.Code.AUFTRAG_DELETE, name); }
            OK = Tabelle_Computer_Global_HDG.Select_Name(_command, ref tbComputer);
            if (OK)
            { ErrorException(SqlExcetion.SQL_Errors.Code.COMPUTER_EXISTS, name); }
            return true;
        }

        //*********************  Function     **************************
        public delegate bool Delegate_TableCreate(SQLiteCommand command, Boolean first);
    }
}
