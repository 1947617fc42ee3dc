/*
 * Static helpers that log a disk-full SQLite failure as an error and give the mods folder under
 * persistentDataPath.
 */
using Mono.Data.Sqlite;
using UnityEngine;

public class SqliteDatabase {

	public static void HandleDiskFullException(SqliteException ex) {
		UnityEngine.Debug.LogError("The disk is full, the game could not be saved: " + ex.Message);
	}

	public static string getModsPath() {
		return Application.persistentDataPath + "/mods";
	}
}
