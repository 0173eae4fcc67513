// Easy Save (outside code): a small working replacement, written from its callers. Files live
// under Application.persistentDataPath; with encryptionOn, what is written is AES-encrypted with a
// key derived from encryptionPassword, and read back the same way.
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class EasySave
{
	public enum Mode { Overwrite }

	public static bool encryptionOn;
	public static string encryptionPassword;

	public static void saveString(string value, string path)
	{
		string file = Path.Combine(Application.persistentDataPath, path);
		Directory.CreateDirectory(Path.GetDirectoryName(file));
		byte[] data = Encoding.UTF8.GetBytes(value ?? string.Empty);
		if (encryptionOn)
		{
			byte[] salt = RandomNumberGenerator.GetBytes(16);
			using (Aes aes = Key(salt))
			{
				data = [.. salt, .. aes.IV, .. aes.EncryptCbc(data, aes.IV)];
			}
		}
		File.WriteAllBytes(file, data);
	}

	public static string loadString(string path)
	{
		byte[] data = File.ReadAllBytes(Path.Combine(Application.persistentDataPath, path));
		if (encryptionOn)
		{
			using (Aes aes = Key(data[..16]))
			{
				data = aes.DecryptCbc(data[32..], data[16..32]);
			}
		}
		return Encoding.UTF8.GetString(data);
	}

	/// <summary>Saves the array under its tag, one element a line.</summary>
	public static void save(string[] data, string tag, Mode mode)
	{
		saveString(string.Join("\n", data), tag);
	}

	static Aes Key(byte[] salt)
	{
		Aes aes = Aes.Create();
		aes.Key = Rfc2898DeriveBytes.Pbkdf2(encryptionPassword, salt, 100000, HashAlgorithmName.SHA256, 32);
		return aes;
	}
}
