using System;
using System.Security.Cryptography;
using System.Text;

namespace N2O.Util
{
	/// <summary>
	/// Passwords never travel or rest in clear: the client sends and keeps a SHA-256 hash, and a
	/// stored hash is salted again with the profile id.
	/// </summary>
	public static class Password
	{
		private const string CHARS = "abcdefghijkmnpqrstuvwxyzABCDEFGHJKLMNPQRSTUVWXYZ23456789";
		private const int GENERATED_LENGTH = 12;

		public static byte[] HashPassword(string password)
		{
			using (var sha = SHA256.Create())
				return sha.ComputeHash(Encoding.UTF8.GetBytes(password));
		}

		/// <summary>
		/// The hash salted with the profile id, as a profile stores it.
		/// </summary>
		public static byte[] RehashPassword(byte[] hash, long profileId)
		{
			byte[] salt = BitConverter.GetBytes(profileId);
			var data = new byte[hash.Length + salt.Length];
			Buffer.BlockCopy(hash, 0, data, 0, hash.Length);
			Buffer.BlockCopy(salt, 0, data, hash.Length, salt.Length);
			using (var sha = SHA256.Create())
				return sha.ComputeHash(data);
		}

		/// <summary>
		/// The hash of a new random password, for a profile registered without one.
		/// </summary>
		public static byte[] GeneratePassword()
		{
			var bytes = new byte[GENERATED_LENGTH];
			using (var rng = RandomNumberGenerator.Create())
				rng.GetBytes(bytes);
			var sb = new StringBuilder(GENERATED_LENGTH);
			foreach (byte b in bytes)
				sb.Append(CHARS[b % CHARS.Length]);
			return HashPassword(sb.ToString());
		}
	}
}
