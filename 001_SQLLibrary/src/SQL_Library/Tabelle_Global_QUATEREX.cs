/*
 * Stores and loads global settings as a SQLite row found by its IDX value. Create sets up the
 * twenty-column table. Insert and Update write a typed settings object whose nested share and
 * options objects supply many of the columns, and Select reads a row back into that object. All
 * statements run on a caller-supplied command whose CommandText is replaced, and every failure is
 * caught and returned as false.
 */
using System;
using System.Data.SQLite;

namespace SQL_Library
{
    public class Tabelle_Global_QUATEREX
    {
        /// <summary>
        /// IDX, the share index and INI_GUID get INTEGER; the three on/off switches and the
        /// password flag get INT; every other column gets TEXT. INTEGER and INT both give integer
        /// affinity in SQLite, so numeric text bound by AddParameter is stored as a number. No
        /// column is a key, so several rows may share one IDX. The version entry is written as 1
        /// with info "First". If writing it fails, Create returns false after the table already
        /// exists.
        /// </summary>
        public static bool Create(SQLiteCommand command)
        {
            try
            {

                command.CommandText = "CREATE TABLE IF NOT EXISTS " + Const.TabelleSql.QUATEREX_GLOBAL + "( " +
                                      Const.globalFN.IDX + " INTEGER, " +
                                      Const.globalFN.IDX_GLOBAL_SHARE + " INTEGER, " +
                                      Const.globalFN.INI_GUID + " INTEGER, " +
                                      Const.globalFN.TIMEOUT_CONNECT + " TEXT, " +
                                      Const.globalFN.WAIT_RECONNECT + " TEXT, " +
                                      Const.globalFN.AUTO_CHECK + " TEXT, " +
                                      Const.globalFN.LOCK_MT + " INT, " +
                                      Const.globalFN.PCW_ON + " INT, " +
                                      Const.globalFN.PC_OFF + " INT, " +
                                      Const.globalFN.ABBRUCH_START + " TEXT, " +
                                      Const.globalFN.ABBRUCH_ZEIT + " TEXT, " +
                                      Const.globalFN.INSTALL_SOFORT + " TEXT, " +
                                      Const.globalFN.INSTALL_TAG + " TEXT, " +
                                      Const.globalFN.INSTALL_TIME_VON + " TEXT, " +
                                      Const.globalFN.INSTALL_TIME_BIS + " TEXT, " +
                                      Const.globalFN.INSTALL_TIME_MIN + " TEXT, " +
                                      Const.globalFN.BACKUP_PATH + " TEXT, " +
                                      Const.globalFN.BACKUP_PERIODE + " TEXT, " +
                                      Const.globalFN.BACKUP_LASTTIMME + " TEXT, " +
                                      Const.globalFN.PASSWORD_VISIBLE + " INT" + ");";

                command.ExecuteNonQuery();

                if (!Tabelle_Version.SetFirst(command, Const.TabelleSql.QUATEREX_GLOBAL, 1, "First")) return false;
                return true;

            }
            catch { return false; }
		}

		/// <summary>
		/// Binds every value as text through Convert.ToString, so null becomes an empty string and
		/// a bool becomes "True" or "False" unless it was converted to 1 or 0 first.
		/// </summary>
		private static void AddParameter(SQLiteCommand command, string name, object value)
		{
			command.Parameters.AddWithValue(name, Convert.ToString(value));
		}

		/// <summary>
		/// Writes one new row with all twenty columns, including IDX, taken from dsGlobal.
		/// dsGlobal.QuaterexShare and dsGlobal.Optionen must be non-null; otherwise the property
		/// access throws and false is returned.
		/// </summary>
		public static bool Insert(SQLiteCommand command, Typ.TabelleGlobal dsGlobal)
		{
			try
			{
				command.CommandText ="INSERT INTO " + Const.TabelleSql.QUATEREX_GLOBAL + " ( " +
				Const.globalFN.IDX + ", " +
                Const.globalFN.IDX_GLOBAL_SHARE + ", " +
                Const.globalFN.INI_GUID + ", " +
				Const.globalFN.TIMEOUT_CONNECT + ", " +
				Const.globalFN.WAIT_RECONNECT + ", " +
				Const.globalFN.AUTO_CHECK + ", " +

				Const.globalFN.LOCK_MT + ", " +
				Const.globalFN.PCW_ON + ", " +
				Const.globalFN.PC_OFF + ", " +
				Const.globalFN.ABBRUCH_START + ", " +
				Const.globalFN.ABBRUCH_ZEIT + ", " +
				Const.globalFN.INSTALL_SOFORT + ", " +
                Const.globalFN.INSTALL_TAG + ", " +
				Const.globalFN.INSTALL_TIME_VON + ", " +
				Const.globalFN.INSTALL_TIME_BIS + ", " +
				Const.globalFN.INSTALL_TIME_MIN + ", " +

				Const.globalFN.BACKUP_PATH + ", " +
				Const.globalFN.BACKUP_PERIODE + ", " +
				Const.globalFN.BACKUP_LASTTIMME + ", " +
				Const.globalFN.PASSWORD_VISIBLE + ") VALUES ( " +
				"@idx, @share, @guid, @timeoutConnect, @waitReconnect, @autoCheck, " +
				"@lockMt, @pcwOn, @pcOff, @abbruchStart, @abbruchZeit, @installSofort, @installTag, @installVon, @installBis, @installMin, " +
				"@backupPath, @backupPeriode, @backupLastTime, @passwordVisible);";
				command.Parameters.Clear();
				AddParameter(command, "@idx", dsGlobal.IDX.ToString());
				AddParameter(command, "@share", dsGlobal.QuaterexShare.IDX.ToString());
				AddParameter(command, "@guid", dsGlobal.Guid.ToString());
				AddParameter(command, "@timeoutConnect", dsGlobal.TimeoutConnect);
				AddParameter(command, "@waitReconnect", dsGlobal.WaitReconnect);
				AddParameter(command, "@autoCheck", dsGlobal.AutoCheck);

				// The three switches are stored as 1 or 0 through Convert.ToInt32. For example,
				// MTsperren true gives "1", which INT affinity keeps as the integer 1.
				AddParameter(command, "@lockMt", Convert.ToInt32(dsGlobal.Optionen.MTsperren).ToString());
				AddParameter(command, "@pcwOn", Convert.ToInt32(dsGlobal.Optionen.PCWeinschalten).ToString());
				AddParameter(command, "@pcOff", Convert.ToInt32(dsGlobal.Optionen.PCausschalten).ToString());
				AddParameter(command, "@abbruchStart", dsGlobal.Optionen.AbbruchStart);
				AddParameter(command, "@abbruchZeit", dsGlobal.Optionen.AbbruchZeit);
				// InstallSofort is instead stored as "True" or "False" in a TEXT column. Select
				// reads it back with Convert.ToBoolean, which parses that text, so the two methods
				// must stay in step.
				AddParameter(command, "@installSofort", dsGlobal.Optionen.InstallSofort.ToString());
				AddParameter(command, "@installTag", dsGlobal.Optionen.InstallTag);
				AddParameter(command, "@installVon", dsGlobal.Optionen.InstallZeitVon);
				AddParameter(command, "@installBis", dsGlobal.Optionen.InstallZeitBis);
				AddParameter(command, "@installMin", dsGlobal.InstallTime_Min);

				AddParameter(command, "@backupPath", dsGlobal.BackupDirectory);
				AddParameter(command, "@backupPeriode", dsGlobal.BackupPeriode);
				AddParameter(command, "@backupLastTime", dsGlobal.BackupLastTime);
				AddParameter(command, "@passwordVisible", Convert.ToInt32(dsGlobal.PasswordVisible).ToString());
				command.ExecuteNonQuery();
				return true;
			}
			catch
			{
				return false;
			}
		}
	
		/// <summary>
		/// Overwrites every column except IDX in each row whose IDX matches dsGlobal.IDX, which is
		/// written into the WHERE text as a number. SQLite accepts the single-quoted names on the
		/// left of each assignment as column names. A missing row is not an error: nothing changes
		/// and true is returned.
		/// </summary>
		public static bool Update(SQLiteCommand command,Typ.TabelleGlobal dsGlobal)
		{
			try
			{
				command.CommandText = "UPDATE " + Const.TabelleSql.QUATEREX_GLOBAL + 
				" SET '" + Const.globalFN.IDX_GLOBAL_SHARE + "' = @share" +
				",'" + Const.globalFN.INI_GUID + "' = @guid" +
				",'" + Const.globalFN.TIMEOUT_CONNECT + "' = @timeoutConnect" +
				",'" + Const.globalFN.WAIT_RECONNECT + "' = @waitReconnect" +
				",'" + Const.globalFN.AUTO_CHECK + "' = @autoCheck" +

				",'" + Const.globalFN.LOCK_MT + "' = @lockMt" +
				",'" + Const.globalFN.PCW_ON + "' = @pcwOn" +
				",'" + Const.globalFN.PC_OFF + "' = @pcOff" +
				",'" + Const.globalFN.ABBRUCH_START + "' = @abbruchStart" +
				",'" + Const.globalFN.ABBRUCH_ZEIT + "' = @abbruchZeit" +
                ",'" + Const.globalFN.INSTALL_SOFORT + "' = @installSofort" +
                ",'" + Const.globalFN.INSTALL_TAG + "' = @installTag" +
				",'" + Const.globalFN.INSTALL_TIME_VON + "' = @installVon" +
				",'" + Const.globalFN.INSTALL_TIME_BIS + "' = @installBis" +
				",'" + Const.globalFN.INSTALL_TIME_MIN + "' = @installMin" +

				",'" + Const.globalFN.BACKUP_PATH + "' = @backupPath" +
				",'" + Const.globalFN.BACKUP_PERIODE + "' = @backupPeriode" +
				",'" + Const.globalFN.BACKUP_LASTTIMME + "' = @backupLastTime" +
				",'" + Const.globalFN.PASSWORD_VISIBLE + "' = @passwordVisible" + 
				" WHERE " + Const.globalFN.IDX + " = " + dsGlobal.IDX.ToString();
				command.Parameters.Clear();
				AddParameter(command, "@share", dsGlobal.QuaterexShare.IDX.ToString());
				AddParameter(command, "@guid", dsGlobal.Guid.ToString());
				AddParameter(command, "@timeoutConnect", dsGlobal.TimeoutConnect);
				AddParameter(command, "@waitReconnect", dsGlobal.WaitReconnect);
				AddParameter(command, "@autoCheck", dsGlobal.AutoCheck);

				AddParameter(command, "@lockMt", Convert.ToInt32(dsGlobal.Optionen.MTsperren).ToString());
				AddParameter(command, "@pcwOn", Convert.ToInt32(dsGlobal.Optionen.PCWeinschalten).ToString());
				AddParameter(command, "@pcOff", Convert.ToInt32(dsGlobal.Optionen.PCausschalten).ToString());
				AddParameter(command, "@abbruchStart", dsGlobal.Optionen.AbbruchStart);
				AddParameter(command, "@abbruchZeit", dsGlobal.Optionen.AbbruchZeit);
				AddParameter(command, "@installSofort", dsGlobal.Optionen.InstallSofort.ToString());
				AddParameter(command, "@installTag", dsGlobal.Optionen.InstallTag);
				AddParameter(command, "@installVon", dsGlobal.Optionen.InstallZeitVon);
				AddParameter(command, "@installBis", dsGlobal.Optionen.InstallZeitBis);
				AddParameter(command, "@installMin", dsGlobal.InstallTime_Min);

				AddParameter(command, "@backupPath", dsGlobal.BackupDirectory);
				AddParameter(command, "@backupPeriode", dsGlobal.BackupPeriode);
				AddParameter(command, "@backupLastTime", dsGlobal.BackupLastTime);
				AddParameter(command, "@passwordVisible", Convert.ToInt32(dsGlobal.PasswordVisible).ToString());

				command.ExecuteNonQuery();
				return true;
			}
			catch
			{
				return false;
			}
		}


		/// <summary>
		/// Loads the row whose IDX equals dsGlobal.IDX into the same object the caller passed in;
		/// the reference itself is never replaced.
		/// </summary>
		public static bool Select(SQLiteCommand command, ref Typ.TabelleGlobal dsGlobal)
		{
			SQLiteDataReader f_reader = null;
			try
			{
				// IDX is compared as a quoted string; SQLite compares the text '1' with a stored
				// integer 1.
				command.CommandText = "SELECT * FROM  " + Const.TabelleSql.QUATEREX_GLOBAL + " WHERE " + Const.globalFN.IDX + "='" + dsGlobal.IDX.ToString() + "'";
				f_reader = command.ExecuteReader();

				// The result of Read is not checked. With no matching row, the first column access
				// throws before anything is assigned, so false is returned and dsGlobal is
				// untouched. A conversion failure later on leaves dsGlobal partly filled.
				f_reader.Read();
				// Fields are filled into the existing dsGlobal object, so its nested QuaterexShare
				// and Optionen objects must already exist.
				dsGlobal.IDX = Convert.ToInt32(f_reader[Const.globalFN.IDX]);
                dsGlobal.QuaterexShare.IDX = Convert.ToInt32(f_reader[Const.globalFN.IDX_GLOBAL_SHARE]);
				dsGlobal.Guid = Convert.ToInt32(f_reader[Const.globalFN.INI_GUID]);
                dsGlobal.TimeoutConnect = f_reader[Const.globalFN.TIMEOUT_CONNECT].ToString();
				dsGlobal.WaitReconnect = f_reader[Const.globalFN.WAIT_RECONNECT].ToString();
				dsGlobal.AutoCheck	= f_reader[Const.globalFN.AUTO_CHECK].ToString();
				// The switches come back as integers, and Convert.ToBoolean treats any non-zero
				// value as true; for example, a stored 1 gives true and 0 gives false.
				dsGlobal.Optionen.MTsperren = Convert.ToBoolean(f_reader[Const.globalFN.LOCK_MT]);
				dsGlobal.Optionen.PCausschalten = Convert.ToBoolean(f_reader[Const.globalFN.PC_OFF]);
				dsGlobal.Optionen.PCWeinschalten = Convert.ToBoolean(f_reader[Const.globalFN.PCW_ON]);
				dsGlobal.Optionen.AbbruchStart = f_reader[Const.globalFN.ABBRUCH_START].ToString();
				dsGlobal.Optionen.AbbruchZeit = f_reader[Const.globalFN.ABBRUCH_ZEIT].ToString();
				dsGlobal.Optionen.InstallSofort = Convert.ToBoolean(f_reader[Const.globalFN.INSTALL_SOFORT]);
                dsGlobal.Optionen.InstallTag = f_reader[Const.globalFN.INSTALL_TAG].ToString();
				dsGlobal.Optionen.InstallZeitVon = f_reader[Const.globalFN.INSTALL_TIME_VON].ToString();
				dsGlobal.Optionen.InstallZeitBis = f_reader[Const.globalFN.INSTALL_TIME_BIS].ToString();
				dsGlobal.InstallTime_Min = f_reader[Const.globalFN.INSTALL_TIME_MIN].ToString();
				dsGlobal.BackupDirectory = f_reader[Const.globalFN.BACKUP_PATH].ToString();
				dsGlobal.BackupPeriode = f_reader[Const.globalFN.BACKUP_PERIODE].ToString();
				dsGlobal.BackupLastTime = f_reader[Const.globalFN.BACKUP_LASTTIMME].ToString();
				dsGlobal.PasswordVisible = Convert.ToBoolean(f_reader[Const.globalFN.PASSWORD_VISIBLE]);
				f_reader.Close();
				f_reader.Dispose();
				return true;
			}
			catch
			{
				// The reader is closed on failure as well, so the shared command is not left
				// holding an open reader.
				if (f_reader!=null)
				{
					f_reader.Close();
					f_reader.Dispose();
				}
				return false;
			}
		}

    }
}
