/*
 * Holds licence-related statics: two checksum constants, mutable checksum strings and check flags.
 * checkMD5 returns a file's MD5 as uppercase hex, or an empty string when the file is absent.
 * isPirate and isGoodGuy return fixed answers.
 */
using System;
using System.IO;
using UnityEngine;
using System.Security.Cryptography;


public class RedRackham {
 
	public const string good_checksum = "UKrYMe8S8Jw2cNKc6o8rP1GL8McRTWg85qctoIbuR249qnxpttPlZx0+QHIrtWSnfriqJ1FtHvmgePCzyU8ZcZd3n07kUI2m2+2dp/OjlBQ=";
	public const string good_checksum2 = "UKrYMe8S8Jw2cNKc6o8rP1GL8McRTWg85qctoIbuR24912xpctslrx0+QHIrtWSnfriqJ1FtHvmgePCzyU8ZcZd3n07kUI2m2+2dp/OjlBQ=";
	
	public static bool is_valid_license_android = false;

	static  string current_checksum = "898991911919119";
	static  string current_checksum2 = "898991911919119";

	private static int count_checks;

	public static string checkMD5(string filename) { 
				if (File.Exists(filename)) {
					using(var md5 = MD5.Create()) {
						using (var stream = File.OpenRead(filename)) {
							// BitConverter emits dash-separated uppercase pairs, so removing the
							// dashes leaves 32 hex characters. Both using blocks dispose even when
							// hashing throws.
							string hash = BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", string.Empty);
							return hash;
						}
					}
				} else {
					return string.Empty;
				}
	}

	private static bool pirate_checked = false;
	/// <summary>
	/// Returns false whatever the static fields hold.
	/// </summary>
	public static bool isPirate() {
			return false;
	}
	
	
	/// <summary>
	/// Returns true unconditionally.
	/// </summary>
	public static bool isGoodGuy() {
			return true;
	}
}
