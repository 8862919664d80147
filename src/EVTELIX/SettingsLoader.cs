using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using N2O.Util;

namespace EVTELIX
{
	/// <summary>
	/// Saves and loads Settings in the game's file format: "N2OS", an int32 format version, a
	/// 16-byte IV, then the settings encrypted with AES-CBC under a key made from the device id (or,
	/// when that is empty, the user id). Inside: the current profile id, the profile count, and per
	/// profile its id, its Thrift record, its owned cars and its cross-session data.
	/// </summary>
	public class SettingsLoader
	{
		private const string MAGIC = "N2OS";
		private const int FORMAT_VERSION = 1;

		private readonly byte[] key;
		private readonly string filePath;

		public SettingsLoader(string deviceId, string userId, string filePath)
		{
			string secret = !string.IsNullOrEmpty(deviceId) ? deviceId : (userId ?? string.Empty);
			using (var sha = SHA256.Create())
				key = sha.ComputeHash(Encoding.UTF8.GetBytes(MAGIC + secret));
			this.filePath = filePath;
		}

		/// <summary>
		/// The settings saved in the file, or new settings when there is no file yet.
		/// </summary>
		public Settings Load()
		{
			if (!File.Exists(filePath))
				return new OfflineSettings { Loader = this };
			using (var stream = File.OpenRead(filePath))
				return LoadFromStream(stream);
		}

		public void Save(Settings settings)
		{
			using (var stream = File.Create(filePath))
				SaveToStream(settings, stream);
		}

		public Settings LoadFromStream(Stream stream)
		{
			var input = new BinaryReader(stream);
			if (Encoding.ASCII.GetString(input.ReadBytes(4)) != MAGIC || input.ReadInt32() != FORMAT_VERSION)
				throw new InvalidDataException("not a settings file of this version");
			byte[] iv = input.ReadBytes(16);
			var settings = new OfflineSettings { Loader = this };
			using (var aes = Aes.Create())
			using (var decrypted = new CryptoStream(stream, aes.CreateDecryptor(key, iv), CryptoStreamMode.Read))
			{
				var reader = new BinaryReader(decrypted);
				long currentId = reader.ReadInt64();
				for (int count = reader.ReadInt32(); count > 0; count--)
				{
					var profile = new Profile(settings, reader.ReadInt64());
					profile.Update(Serialization.ReadThrift<Network.Thrift.Model.Profile>(reader));
					profile.PlayerCars.Update(Serialization.ReadThrift<Network.Thrift.Model.PlayerCars>(reader));
					profile.CrossSessionData = new CrossSessionData(reader);
					profile.NewUpgrades = new BinarySerialized.NewUpgradesData();
					profile.NewUpgrades.Read(reader, profile.Thrift);
					profile.NewStorageItems = new BinarySerialized.NewStorageItemsData();
					profile.NewStorageItems.Read(reader, profile.Thrift);
					settings.Profile = profile;
				}
				settings.Profile = settings.GetProfile(currentId);
			}
			return settings;
		}

		public void SaveToStream(Settings settings, Stream stream)
		{
			var output = new BinaryWriter(stream);
			output.Write(Encoding.ASCII.GetBytes(MAGIC));
			output.Write(FORMAT_VERSION);
			using (var aes = Aes.Create())
			{
				aes.GenerateIV();
				output.Write(aes.IV);
				output.Flush();
				using (var encrypted = new CryptoStream(stream, aes.CreateEncryptor(key, aes.IV), CryptoStreamMode.Write))
				{
					var writer = new BinaryWriter(encrypted);
					writer.Write(settings.Profile != null ? settings.Profile.Id : 0L);
					var profiles = new System.Collections.Generic.List<Profile>(settings.Profiles);
					writer.Write(profiles.Count);
					foreach (Profile profile in profiles)
					{
						writer.Write(profile.Id);
						Serialization.WriteThrift(writer, profile.Thrift);
						Serialization.WriteThrift(writer, profile.PlayerCars.Thrift);
						profile.CrossSessionData.GetBinaryData(writer);
						profile.NewUpgrades.GetBinaryData(writer);
						profile.NewStorageItems.GetBinaryData(writer);
					}
					writer.Flush();
				}
			}
		}
	}
}
