#nullable disable
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Pelnetor.SDK.Common.Licensing;
using Pelnetor.SDK.Common.Enums;

namespace Pelnetor.SDK.Common.Extensions
{
	/// <summary>
	/// Extension methods for <see cref="Licence"/>
	/// Adds helpers to licence to check licence items and information
	/// </summary>
	public static class LicenseExtensions
	{
		/// <summary>
		/// Determines if the licence will allow the access to a particular licenseable item
		/// </summary>
		/// <param name="licence"></param>
		/// <param name="id">The unique identifier of the item or package</param>
		/// <returns></returns>
		public static bool CheckLicenseableItem(this Licence licence, Guid id)
		{
			// A null licence grants nothing. A Temporary licence grants every id without
			// consulting its items.
			if (licence == null) return false;

			if (licence.Type == LicenceType.Temporary) return true;

			// If ids are duplicated, the first matching item decides.
			var item = licence.LicensableItems.FirstOrDefault(l => l.Id == id);

			return item is not null && !item.IsExpired;
		}

		public static bool CheckAdditionalDataItem(this Licence licence, string additionalData)
		{
			// This is an exact string match on AdditionalData. Unlike CheckLicenseableItem, expiry
			// is not checked here.
			if (licence.Type == LicenceType.Temporary) return true;

			var item = licence.LicensableItems.FirstOrDefault(l => l.AdditionalData == additionalData);

			return item is not null;
		}

		/// <summary>
		/// Determines if a particular licenseable item has not expired at the given time
		/// </summary>
		/// <param name="licence"></param>
		/// <param name="id">The unique identifier of the item or package</param>
		/// <param name="checkTime">The time to check for expiry</param>
		/// <returns></returns>
		public static bool CheckPackageExpiry(this Licence licence, Guid id, DateTime checkTime)
		{
			if (licence.Type == LicenceType.Temporary) return true;

			var item = licence.LicensableItems.FirstOrDefault(l => l.Id == id);

			// The comparison is strict, so an item expiring exactly at checkTime counts as
			// expired.
			return item is not null && checkTime < item.ExpiryDate;
		}

		/// <summary>
		/// Returns the number of instances of a licensable item that are available
		/// </summary>
		/// <param name="licence"></param>
		/// <param name="id">The unique identifier of the item or package</param>
		/// <returns>The number of instances of the licensable item</returns>
		public static uint GetLicenceCount(this Licence licence, Guid id)
		{
			// uint.MaxValue stands for unlimited on a Temporary licence. An id not in the licence
			// gives 0.
			if (licence.Type == LicenceType.Temporary) return uint.MaxValue;

			return licence.LicensableItems.FirstOrDefault(l => l.Id == id)?.LicenceCount ?? 0;
		}

		/// <summary>
		/// Returns the licensable item with the given identifier
		/// </summary>
		/// <param name="licence"></param>
		/// <param name="id">The unique identifier of the item or package</param>
		/// <returns>The licensable item</returns>
		public static LicensableItem GetLicenseableItem(this Licence licence, Guid id)
		{
			// For a Temporary licence the item is synthesised rather than looked up. Otherwise an
			// unknown id returns null.
			if (licence.Type != LicenceType.Temporary) return licence.LicensableItems.FirstOrDefault(l => l.Id == id);
			return new LicensableItem
			{
				Id = id, Description = "Temporary", LicenceCount = uint.MaxValue
			};
		}

		/// <summary>
		/// Builds the canonical string that is hashed for the signature. The field order, the
		/// lower-casing and the date format must match what the signer produced, or every signature
		/// fails. Items are concatenated with no separator, and an empty list contributes "none".
		/// </summary>
		public static byte[] ToBytes(this Licence licence, out string licenceChecked)
		{
			var licensableItems = licence.LicensableItems.Count == 0 ? "None".ToLowerInvariant() : licence.LicensableItems.Select(l => l.ToString()).Aggregate((current, next) => current + next);
			licenceChecked = licence.Id.ToString().ToLowerInvariant() + licence.Type.ToString().ToLowerInvariant() + licence.ExpiryDate.ToUniversalTime().ToString("yyyyMMddhhmmss").ToLowerInvariant() + licence.Name.ToLowerInvariant() + licence.Licensee.ToLowerInvariant() + licence.LicensedVersion.ToLowerInvariant() + licensableItems + licence.PublicKey.ToLowerInvariant();
			return Encoding.UTF8.GetBytes(licenceChecked);
		}


		public static bool Verify(this Licence licence, out string licenceChecked)
		{
			licenceChecked = string.Empty;

			// On these early returns licenceChecked stays empty.
			if (string.IsNullOrEmpty(licence.Signature) || string.IsNullOrEmpty(licence.PublicKey)) return false;

			// PublicKey is expected as "modulus|exponent", with both parts in base64. Malformed
			// base64 throws FormatException rather than returning false.
			if (licence.PublicKey.Split('|').Length != 2) return false;

			// Calculates a hash value from the key data
			byte[] licenceHash;
			using (SHA256 sha = SHA256.Create())
			{
				licenceHash = sha.ComputeHash(licence.ToBytes(out licenceChecked));
			}

			using (var RSA = new RSACryptoServiceProvider())
			{
				RSAParameters rsaParameters = new RSAParameters
				{
					Modulus = Convert.FromBase64String(licence.PublicKey.Split('|')[0]),
					Exponent = Convert.FromBase64String(licence.PublicKey.Split('|')[1])
				};
				RSA.ImportParameters(rsaParameters);

				var formatter = new RSAPKCS1SignatureDeformatter(RSA);
				// This must name the same hash that produced licenceHash above. Verification is
				// PKCS#1 v1.5.
				formatter.SetHashAlgorithm("SHA256");

				return formatter.VerifySignature(licenceHash, Convert.FromBase64String(licence.Signature));
			}
		}



	}
}
