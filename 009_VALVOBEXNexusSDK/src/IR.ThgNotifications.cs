/*
 * Turns comma-separated UDP notification strings into spot, area and difference thermographic
 * items, and routes alarm notifications to those items. Each notification parser checks the
 * leading tag and the minimum field count. It then parses fields by position with SDK.Culture and
 * takes the lock for its item kind. Under that lock it returns if the stored item with the same id
 * already holds identical values, updates that item in place if anything differs, or builds a new
 * item and appends it to its list. Device type 5 alarms are matched to an item by index and become
 * its LastAlarm, and AlarmReceived is raised only for a fresh, non-empty timestamp.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace VALVOBEX.Nexus.SDK
{
	public partial class IR : Camera
	{
		/// <summary>
		/// Field layout read here: 1 device id, 4 valid flag, 5 item id, 6 item type, 7 id in type,
		/// 8 geo flag, 9 enabled, 10 name, 11 alarm state, 12 OSD id, then floats 13 temperature,
		/// 14 emissivity, 15 distance, 16–17 X/Y, 18–19 azimuth/elevation, 20 ambient, 21–23
		/// latitude/longitude/altitude. Fields 24–27 are optional alarm settings. Fields 2 and 3
		/// are not read.
		/// </summary>
		private void ProcessTHGSpotUDPNotification(string udpNotification)
		{
			char[] separator = new char[1] { ',' };
			// Split stops at 50 pieces, so anything past the 49th separator stays joined in the
			// last element. That is far beyond the highest index read here.
			string[] array = udpNotification.Split(separator, 50);
			// These -1 starting values do not survive a parse attempt. TryParse writes 0 to its
			// out argument when the text is not a number, so a malformed field becomes 0 rather
			// than -1. Only optional fields that are absent keep -1, and those values are never
			// compared or assigned.
			float result = -1f;
			float result2 = -1f;
			float result3 = -1f;
			float result4 = -1f;
			float result5 = -1f;
			float result6 = -1f;
			float result7 = -1f;
			float result8 = -1f;
			float result9 = -1f;
			float result10 = -1f;
			float result11 = -1f;
			float result12 = -1f;
			short result13 = -1;
			short myItemId = -1;
			short result14 = -1;
			short result15 = -1;
			short result16 = -1;
			short result17 = -1;
			short result18 = -1;
			short result19 = -1;
			short result20 = -1;
			short result21 = -1;
			short result22 = -1;
			short result23 = -1;
			if (array == null)
			{
				throw new SDKException(101);
			}
			// A spot message needs at least 24 fields (indices 0–23) and the exact "$THGSPOT" tag;
			// anything else raises SDKException 101 before any list is touched.
			if (array.Length < 24 || !(array[0] == "$THGSPOT"))
			{
				throw new SDKException(101);
			}
			short.TryParse(array[1], NumberStyles.Any, SDK.Culture, out result13);
			short.TryParse(array[4], NumberStyles.Any, SDK.Culture, out result17);
			short.TryParse(array[5], NumberStyles.Any, SDK.Culture, out myItemId);
			short.TryParse(array[6], NumberStyles.Any, SDK.Culture, out result14);
			short.TryParse(array[7], NumberStyles.Any, SDK.Culture, out result15);
			short.TryParse(array[8], NumberStyles.Any, SDK.Culture, out result16);
			short.TryParse(array[9], NumberStyles.Any, SDK.Culture, out result18);
			string name = array[10];
			short.TryParse(array[11], NumberStyles.Any, SDK.Culture, out result20);
			short.TryParse(array[12], NumberStyles.Any, SDK.Culture, out result19);
			float.TryParse(array[13], NumberStyles.Any, SDK.Culture, out result);
			float.TryParse(array[14], NumberStyles.Any, SDK.Culture, out result2);
			float.TryParse(array[15], NumberStyles.Any, SDK.Culture, out result3);
			float.TryParse(array[16], NumberStyles.Any, SDK.Culture, out result4);
			float.TryParse(array[17], NumberStyles.Any, SDK.Culture, out result5);
			float.TryParse(array[18], NumberStyles.Any, SDK.Culture, out result6);
			float.TryParse(array[19], NumberStyles.Any, SDK.Culture, out result7);
			float.TryParse(array[20], NumberStyles.Any, SDK.Culture, out result8);
			float.TryParse(array[21], NumberStyles.Any, SDK.Culture, out result9);
			float.TryParse(array[22], NumberStyles.Any, SDK.Culture, out result10);
			float.TryParse(array[23], NumberStyles.Any, SDK.Culture, out result11);
			// Optional trailing fields are read only when present. For example, a 26-field message
			// supplies a threshold (24) and a condition (25), and leaves result22/result23 at -1.
			if (array.Length >= 25)
			{
				float.TryParse(array[24], NumberStyles.Any, SDK.Culture, out result12);
			}
			if (array.Length >= 26)
			{
				short.TryParse(array[25], NumberStyles.Any, SDK.Culture, out result21);
			}
			if (array.Length >= 27)
			{
				short.TryParse(array[26], NumberStyles.Any, SDK.Culture, out result22);
			}
			if (array.Length >= 28)
			{
				short.TryParse(array[27], NumberStyles.Any, SDK.Culture, out result23);
			}
			THGSpotItem thgSpotItem = null;
			// Every lookup, comparison and mutation of spot items happens under
			// thgSpotListSyncRoot, so a concurrent notification for the same id cannot interleave
			// with this update.
			lock (thgSpotListSyncRoot)
			{
				try
				{
					// IsSpotInTHGItemsList fills thgSpotItem through ref when an item with this id
					// exists; otherwise the else branch creates one.
					if (IsSpotInTHGItemsList(myItemId, ref thgSpotItem))
					{
						// Skips the update when every received value already matches the stored
						// item. Optional alarm fields join the comparison only if the message
						// carried them, so a 24-field message that matches on the mandatory fields
						// returns here even if stored alarm settings differ. Flags are compared as
						// nonzero-is-true.
						if (thgSpotItem.DeviceId == result13 && thgSpotItem.ValidMeasurement == (result17 != 0) && thgSpotItem.ItemId == myItemId && thgSpotItem.ItemType == result14 && thgSpotItem.IdInType == result15 && thgSpotItem.IsGeo == (1 == result16) && thgSpotItem.Enabled == (result18 != 0) && thgSpotItem.AlarmState == result20 && thgSpotItem.OSDId == result19 && !(thgSpotItem.Name != name) && (double)thgSpotItem.Temperature == (double)result && (double)thgSpotItem.Emissivity == (double)result2 && (double)thgSpotItem.Distance == (double)result3 && (double)thgSpotItem.X == (double)result4 && (double)thgSpotItem.Y == (double)result5 && (double)thgSpotItem.Azimuth == (double)result6 && (double)thgSpotItem.Elevation == (double)result7 && (double)thgSpotItem.AmbientTemperature == (double)result8 && (double)thgSpotItem.Latitude == (double)result9 && (double)thgSpotItem.Longitude == (double)result10 && (double)thgSpotItem.Altitude == (double)result11 && (array.Length < 25 || (double)thgSpotItem.AlarmThreshold == (double)result12) && (array.Length < 26 || thgSpotItem.AlarmCondition == result21) && (array.Length < 27 || thgSpotItem.AlarmResultType == result22) && (array.Length < 28 || thgSpotItem.AlarmEnabled == (result23 != 0)))
						{
							return;
						}
						// Device id, geolocation and horizontal coordinates go through setter
						// methods, and the same values are then also assigned through the
						// individual properties below.
						thgSpotItem.DeviceConfigurationSet(result13);
						thgSpotItem.GeoLocalizationSet(result9, result10, result11);
						thgSpotItem.HorizontalCoodinatesSet(result6, result7);
						thgSpotItem.X = result4;
						thgSpotItem.Y = result5;
						thgSpotItem.Name = name;
						thgSpotItem.ItemId = myItemId;
						// Flags are assigned as true only for the exact value 1.
						thgSpotItem.Enabled = result18 == 1;
						thgSpotItem.IdInType = result15;
						thgSpotItem.IsGeo = result16 == 1;
						thgSpotItem.AmbientTemperature = result8;
						thgSpotItem.Latitude = result9;
						thgSpotItem.Longitude = result10;
						thgSpotItem.Altitude = result11;
						thgSpotItem.Temperature = result;
						thgSpotItem.ItemType = result14;
						thgSpotItem.Emissivity = result2;
						thgSpotItem.Distance = result3;
						thgSpotItem.OSDId = result19;
						thgSpotItem.AlarmState = result20;
						thgSpotItem.ValidMeasurement = result17 == 1;
						// Stored alarm settings change only when the message is long enough to
						// carry them, mirroring the length guards in the comparison above.
						if (array.Length >= 25)
						{
							thgSpotItem.AlarmThreshold = result12;
						}
						if (array.Length >= 26)
						{
							thgSpotItem.AlarmCondition = result21;
						}
						if (array.Length >= 27)
						{
							thgSpotItem.AlarmResultType = result22;
						}
						if (array.Length >= 28)
						{
							thgSpotItem.AlarmEnabled = result23 == 1;
						}
					}
					else
					{
						THGSpotItem thgSpotItem2 = new THGSpotItem();
						thgSpotItem2.DeviceConfigurationSet(result13);
						thgSpotItem2.GeoLocalizationSet(result9, result10, result11);
						thgSpotItem2.HorizontalCoodinatesSet(result6, result7);
						thgSpotItem2.X = result4;
						thgSpotItem2.Y = result5;
						thgSpotItem2.Name = name;
						thgSpotItem2.ItemId = myItemId;
						thgSpotItem2.Enabled = result18 == 1;
						thgSpotItem2.IdInType = result15;
						thgSpotItem2.IsGeo = result16 == 1;
						thgSpotItem2.AmbientTemperature = result8;
						thgSpotItem2.Latitude = result9;
						thgSpotItem2.Longitude = result10;
						thgSpotItem2.Altitude = result11;
						thgSpotItem2.Temperature = result;
						thgSpotItem2.ItemType = result14;
						thgSpotItem2.Emissivity = result2;
						thgSpotItem2.Distance = result3;
						thgSpotItem2.OSDId = result19;
						thgSpotItem2.AlarmState = result20;
						thgSpotItem2.ValidMeasurement = result17 == 1;
						if (array.Length >= 25)
						{
							thgSpotItem2.AlarmThreshold = result12;
						}
						if (array.Length >= 26)
						{
							thgSpotItem2.AlarmCondition = result21;
						}
						if (array.Length >= 27)
						{
							thgSpotItem2.AlarmResultType = result22;
						}
						if (array.Length >= 28)
						{
							thgSpotItem2.AlarmEnabled = result23 == 1;
						}
						// The spot list is created lazily the first time a spot with an unknown id
						// arrives.
						if (thgIRSpotItems == null)
						{
							thgIRSpotItems = new List<THGItem>();
						}
						// The new item is appended only when THGIRItems holds no item with this
						// id. If that lookup finds one, the freshly built item is discarded.
						if (THGIRItems.Find((THGItem match) => match.ItemId == myItemId) == null)
						{
							lock (thgSpotItem2)
							{
								thgIRSpotItems.Add(thgSpotItem2);
							}
						}
					}
				}
				catch
				{
					return;
				}
			}
		}

		/// <summary>
		/// Field layout read here: 1 device id, 4 valid flag, 5 item id, 6 item type, 7 id in type,
		/// 8 geo flag, 9 enabled, 10 name, 11 alarm state, 12 OSD id, then floats 13–16
		/// minimum/maximum/average/median temperature, 17 emissivity, 18 distance, 19–20 X/Y, 21–22
		/// screen width/height, 23–24 azimuth/elevation, 25–26 geo width/height, 27 ambient, 28–30
		/// latitude/longitude/altitude. Fields 31–34 are optional alarm settings.
		/// </summary>
		private void ProcessTHGAreaUDPNotification(string udpNotification)
		{
			char[] separator = new char[1] { ',' };
			short result = 0;
			string[] array = udpNotification.Split(separator, 50);
			// Field 1 is read here into result and read again below into result21, which is the
			// value actually used as device id.
			short.TryParse(array[1], NumberStyles.Any, SDK.Culture, out result);
			float result2 = -1f;
			float result3 = -1f;
			float result4 = -1f;
			float result5 = -1f;
			float result6 = -1f;
			float result7 = -1f;
			float result8 = -1f;
			float result9 = -1f;
			float result10 = -1f;
			float result11 = -1f;
			float result12 = -1f;
			float result13 = -1f;
			float result14 = -1f;
			float result15 = -1f;
			float result16 = -1f;
			float result17 = -1f;
			float result18 = -1f;
			float result19 = -1f;
			float result20 = -1f;
			short result21 = -1;
			short myItemId = -1;
			short result22 = -1;
			short result23 = -1;
			short result24 = -1;
			short result25 = -1;
			short result26 = -1;
			short result27 = -1;
			short result28 = -1;
			short result29 = -1;
			short result30 = -1;
			short result31 = -1;
			if (array == null)
			{
				throw new SDKException(101);
			}
			// An area message needs at least 31 fields (indices 0–30) and the "$THGAREA" tag.
			if (array.Length < 31 || !(array[0] == "$THGAREA"))
			{
				throw new SDKException(101);
			}
			short.TryParse(array[1], NumberStyles.Any, SDK.Culture, out result21);
			short.TryParse(array[4], NumberStyles.Any, SDK.Culture, out result25);
			short.TryParse(array[5], NumberStyles.Any, SDK.Culture, out myItemId);
			short.TryParse(array[6], NumberStyles.Any, SDK.Culture, out result22);
			short.TryParse(array[7], NumberStyles.Any, SDK.Culture, out result23);
			short.TryParse(array[8], NumberStyles.Any, SDK.Culture, out result24);
			short.TryParse(array[9], NumberStyles.Any, SDK.Culture, out result26);
			string name = array[10];
			short.TryParse(array[11], NumberStyles.Any, SDK.Culture, out result28);
			short.TryParse(array[12], NumberStyles.Any, SDK.Culture, out result27);
			float.TryParse(array[13], NumberStyles.Any, SDK.Culture, out result2);
			float.TryParse(array[14], NumberStyles.Any, SDK.Culture, out result3);
			float.TryParse(array[15], NumberStyles.Any, SDK.Culture, out result4);
			float.TryParse(array[16], NumberStyles.Any, SDK.Culture, out result5);
			float.TryParse(array[17], NumberStyles.Any, SDK.Culture, out result6);
			float.TryParse(array[18], NumberStyles.Any, SDK.Culture, out result7);
			float.TryParse(array[19], NumberStyles.Any, SDK.Culture, out result8);
			float.TryParse(array[20], NumberStyles.Any, SDK.Culture, out result9);
			// Index 21 goes to result12 (screen width) and index 22 to result11 (screen height).
			// result10 is reserved for the optional alarm threshold at index 31.
			float.TryParse(array[21], NumberStyles.Any, SDK.Culture, out result12);
			float.TryParse(array[22], NumberStyles.Any, SDK.Culture, out result11);
			float.TryParse(array[23], NumberStyles.Any, SDK.Culture, out result13);
			float.TryParse(array[24], NumberStyles.Any, SDK.Culture, out result14);
			float.TryParse(array[25], NumberStyles.Any, SDK.Culture, out result15);
			float.TryParse(array[26], NumberStyles.Any, SDK.Culture, out result16);
			float.TryParse(array[27], NumberStyles.Any, SDK.Culture, out result17);
			float.TryParse(array[28], NumberStyles.Any, SDK.Culture, out result18);
			float.TryParse(array[29], NumberStyles.Any, SDK.Culture, out result19);
			float.TryParse(array[30], NumberStyles.Any, SDK.Culture, out result20);
			// Optional alarm fields follow the same pattern as spots, shifted to indices 31–34.
			// For example, a 33-field message supplies threshold and condition only.
			if (array.Length >= 32)
			{
				float.TryParse(array[31], NumberStyles.Any, SDK.Culture, out result10);
			}
			if (array.Length >= 33)
			{
				short.TryParse(array[32], NumberStyles.Any, SDK.Culture, out result29);
			}
			if (array.Length >= 34)
			{
				short.TryParse(array[33], NumberStyles.Any, SDK.Culture, out result30);
			}
			if (array.Length >= 35)
			{
				short.TryParse(array[34], NumberStyles.Any, SDK.Culture, out result31);
			}
			THGAreaItem thgAreaItem = null;
			lock (thgAreaListSyncRoot)
			{
				try
				{
					if (IsAreaInTHGItemsList(myItemId, ref thgAreaItem))
					{
						// Returns without changes when the stored area matches every received
						// value. Unlike the spot comparison, the name is not part of this check,
						// so a message differing only in name leaves the stored name unchanged.
						if (thgAreaItem.DeviceId == result21 && thgAreaItem.ValidMeasurement == (result25 != 0) && thgAreaItem.ItemId == myItemId && thgAreaItem.ItemType == result22 && thgAreaItem.IdInType == result23 && thgAreaItem.IsGeo == (1 == result24) && thgAreaItem.Enabled == (result26 != 0) && thgAreaItem.AlarmState == result28 && thgAreaItem.OSDId == result27 && (double)thgAreaItem.TemperatureMin == (double)result2 && (double)thgAreaItem.TemperatureMax == (double)result3 && (double)thgAreaItem.TemperatureAvg == (double)result4 && (double)thgAreaItem.TemperatureMed == (double)result5 && (double)thgAreaItem.Emissivity == (double)result6 && (double)thgAreaItem.Distance == (double)result7 && (double)thgAreaItem.X == (double)result8 && (double)thgAreaItem.Y == (double)result9 && (double)thgAreaItem.WidthScreen == (double)result12 && (double)thgAreaItem.HeightScreen == (double)result11 && (double)thgAreaItem.Azimuth == (double)result13 && (double)thgAreaItem.Elevation == (double)result14 && (double)thgAreaItem.WidthGeo == (double)result15 && (double)thgAreaItem.HeightGeo == (double)result16 && (double)thgAreaItem.AmbientTemperature == (double)result17 && (double)thgAreaItem.Latitude == (double)result18 && (double)thgAreaItem.Longitude == (double)result19 && (double)thgAreaItem.Altitude == (double)result20 && (array.Length < 32 || (double)thgAreaItem.AlarmThreshold == (double)result10) && (array.Length < 33 || thgAreaItem.AlarmCondition == result29) && (array.Length < 34 || thgAreaItem.AlarmResultType == result30) && (array.Length < 35 || thgAreaItem.AlarmEnabled == (result31 != 0)))
						{
							return;
						}
						// Temperature statistics and both size pairs are written first, followed
						// by the same general fields as for spots.
						thgAreaItem.TemperatureAvg = result4;
						thgAreaItem.TemperatureMax = result3;
						thgAreaItem.TemperatureMed = result5;
						thgAreaItem.TemperatureMin = result2;
						thgAreaItem.WidthScreen = result12;
						thgAreaItem.HeightScreen = result11;
						thgAreaItem.WidthGeo = result15;
						thgAreaItem.HeightGeo = result16;
						thgAreaItem.DeviceConfigurationSet(result21);
						thgAreaItem.GeoLocalizationSet(result18, result19, result20);
						thgAreaItem.HorizontalCoodinatesSet(result13, result14);
						thgAreaItem.X = result8;
						thgAreaItem.Y = result9;
						thgAreaItem.Name = name;
						thgAreaItem.ItemId = myItemId;
						thgAreaItem.Enabled = result26 == 1;
						thgAreaItem.IdInType = result23;
						thgAreaItem.IsGeo = result24 == 1;
						thgAreaItem.AmbientTemperature = result17;
						thgAreaItem.Latitude = result18;
						thgAreaItem.Longitude = result19;
						thgAreaItem.Altitude = result20;
						thgAreaItem.ItemType = result22;
						thgAreaItem.Emissivity = result6;
						thgAreaItem.Distance = result7;
						thgAreaItem.AlarmState = result28;
						thgAreaItem.OSDId = result27;
						thgAreaItem.ValidMeasurement = result25 == 1;
						// Latitude, longitude and altitude are assigned a second time with the
						// same values; the final state is identical either way.
						thgAreaItem.Latitude = result18;
						thgAreaItem.Longitude = result19;
						thgAreaItem.Altitude = result20;
						if (array.Length >= 32)
						{
							thgAreaItem.AlarmThreshold = result10;
						}
						if (array.Length >= 33)
						{
							thgAreaItem.AlarmCondition = result29;
						}
						if (array.Length >= 34)
						{
							thgAreaItem.AlarmResultType = result30;
						}
						if (array.Length >= 35)
						{
							thgAreaItem.AlarmEnabled = result31 == 1;
						}
					}
					else
					{
						THGAreaItem thgAreaItem2 = new THGAreaItem();
						thgAreaItem2.TemperatureAvg = result4;
						thgAreaItem2.TemperatureMax = result3;
						thgAreaItem2.TemperatureMed = result5;
						thgAreaItem2.TemperatureMin = result2;
						thgAreaItem2.WidthScreen = result12;
						thgAreaItem2.HeightScreen = result11;
						thgAreaItem2.WidthGeo = result15;
						thgAreaItem2.HeightGeo = result16;
						thgAreaItem2.DeviceConfigurationSet(result21);
						thgAreaItem2.GeoLocalizationSet(result18, result19, result20);
						thgAreaItem2.HorizontalCoodinatesSet(result13, result14);
						thgAreaItem2.X = result8;
						thgAreaItem2.Y = result9;
						thgAreaItem2.Name = name;
						thgAreaItem2.ItemId = myItemId;
						thgAreaItem2.Enabled = result26 == 1;
						thgAreaItem2.IdInType = result23;
						thgAreaItem2.IsGeo = result24 == 1;
						thgAreaItem2.AmbientTemperature = result17;
						thgAreaItem2.Latitude = result18;
						thgAreaItem2.Longitude = result19;
						thgAreaItem2.Altitude = result20;
						thgAreaItem2.ItemType = result22;
						thgAreaItem2.Emissivity = result6;
						thgAreaItem2.Distance = result7;
						thgAreaItem2.AlarmState = result28;
						thgAreaItem2.OSDId = result27;
						thgAreaItem2.ValidMeasurement = result25 == 1;
						thgAreaItem2.Latitude = result18;
						thgAreaItem2.Longitude = result19;
						thgAreaItem2.Altitude = result20;
						if (array.Length >= 32)
						{
							thgAreaItem2.AlarmThreshold = result10;
						}
						if (array.Length >= 33)
						{
							thgAreaItem2.AlarmCondition = result29;
						}
						if (array.Length >= 34)
						{
							thgAreaItem2.AlarmResultType = result30;
						}
						if (array.Length >= 35)
						{
							thgAreaItem2.AlarmEnabled = result31 == 1;
						}
						// The area list is created lazily, and the new area is appended only when
						// THGIRItems has no item with this id.
						if (thgIRAreaItems == null)
						{
							thgIRAreaItems = new List<THGItem>();
						}
						if (THGIRItems.Find((THGItem match) => match.ItemId == myItemId) == null)
						{
							lock (thgAreaItem2)
							{
								thgIRAreaItems.Add(thgAreaItem2);
							}
						}
					}
				}
				catch
				{
					return;
				}
			}
		}

		/// <summary>
		/// Field layout used here: 1 device id, 4 valid flag, 5 item id, 14 enabled, 15 name, 16
		/// alarm state, 17 alarm threshold. The remaining parsed fields (6–13, 18–20) take part in
		/// neither the comparison nor the update.
		/// </summary>
		private void ProcessTHGDiffUDPNotification(string udpNotification)
		{
			char[] separator = new char[1] { ',' };
			short result = 0;
			string[] array = udpNotification.Split(separator, 50);
			short.TryParse(array[1], NumberStyles.Any, SDK.Culture, out result);
			short result2 = -1;
			short result3 = -1;
			short myItemId = -1;
			short result4 = -1;
			short result5 = -1;
			short result6 = -1;
			short result7 = -1;
			short result8 = -1;
			short result9 = -1;
			short result10 = -1;
			short result11 = -1;
			short result12 = -1;
			short result13 = -1;
			float result14 = -1f;
			short result15 = -1;
			float result16 = -1f;
			short result17 = -1;
			if (array == null)
			{
				throw new SDKException(101);
			}
			// A difference message needs at least 21 fields (indices 0–20) and the "$THGDIFF" tag.
			if (array.Length < 21 || !(array[0] == "$THGDIFF"))
			{
				throw new SDKException(101);
			}
			short.TryParse(array[1], NumberStyles.Any, SDK.Culture, out result2);
			short.TryParse(array[4], NumberStyles.Any, SDK.Culture, out result3);
			short.TryParse(array[5], NumberStyles.Any, SDK.Culture, out myItemId);
			short.TryParse(array[6], NumberStyles.Any, SDK.Culture, out result4);
			short.TryParse(array[7], NumberStyles.Any, SDK.Culture, out result5);
			short.TryParse(array[8], NumberStyles.Any, SDK.Culture, out result6);
			short.TryParse(array[9], NumberStyles.Any, SDK.Culture, out result7);
			short.TryParse(array[10], NumberStyles.Any, SDK.Culture, out result8);
			short.TryParse(array[11], NumberStyles.Any, SDK.Culture, out result9);
			short.TryParse(array[12], NumberStyles.Any, SDK.Culture, out result10);
			short.TryParse(array[13], NumberStyles.Any, SDK.Culture, out result11);
			short.TryParse(array[14], NumberStyles.Any, SDK.Culture, out result12);
			string name = array[15];
			short.TryParse(array[16], NumberStyles.Any, SDK.Culture, out result13);
			float.TryParse(array[17], NumberStyles.Any, SDK.Culture, out result14);
			short.TryParse(array[18], NumberStyles.Any, SDK.Culture, out result15);
			float.TryParse(array[19], NumberStyles.Any, SDK.Culture, out result16);
			short.TryParse(array[20], NumberStyles.Any, SDK.Culture, out result17);
			THGDiffItem thgDiffItem = null;
			lock (thgDiffListSyncRoot)
			{
				try
				{
					if (IsDiffInTHGItemsList(myItemId, ref thgDiffItem))
					{
						// Only device id, valid flag, item id, enabled, alarm state, name and
						// threshold decide whether the stored difference item is already current.
						if (thgDiffItem.DeviceId == result2 && thgDiffItem.ValidMeasurement == (result3 != 0) && thgDiffItem.ItemId == myItemId && thgDiffItem.Enabled == (result12 != 0) && thgDiffItem.AlarmState == result13 && !(thgDiffItem.Name != name) && (double)thgDiffItem.AlarmThreshold == (double)result14)
						{
							return;
						}
						// The update writes exactly the fields checked above, so an unchanged
						// message always returns early at the comparison.
						thgDiffItem.DeviceConfigurationSet(result2);
						thgDiffItem.ValidMeasurement = result3 == 1;
						thgDiffItem.Name = name;
						thgDiffItem.ItemId = myItemId;
						thgDiffItem.Enabled = result12 == 1;
						thgDiffItem.AlarmState = result13;
						thgDiffItem.AlarmThreshold = result14;
					}
					else
					{
						THGDiffItem thgDiffItem2 = new THGDiffItem();
						thgDiffItem2.DeviceConfigurationSet(result2);
						thgDiffItem2.ValidMeasurement = result3 == 1;
						thgDiffItem2.Name = name;
						thgDiffItem2.ItemId = myItemId;
						thgDiffItem2.Enabled = result12 == 1;
						thgDiffItem2.AlarmState = result13;
						thgDiffItem2.AlarmThreshold = result14;
						// The difference list is created lazily, and the new item is appended only
						// when THGIRItems has no item with this id.
						if (thgIRDiffItems == null)
						{
							thgIRDiffItems = new List<THGItem>();
						}
						if (THGIRItems.Find((THGItem match) => match.ItemId == myItemId) == null)
						{
							lock (thgDiffItem2)
							{
								thgIRDiffItems.Add(thgDiffItem2);
							}
						}
					}
				}
				catch
				{
					return;
				}
			}
		}

		/// <summary>
		/// Handles alarms from the server. Only device type 5 alarms are considered, and only when
		/// THGIRItems exists; the alarm's Index is cast to short and used as the item id.
		/// </summary>
		private void Server_AlarmUDPNotificationReceived(object sender, AlarmReceivedEventArgs e)
		{
			if (e == null || e.Alarm == null || e.Alarm.DeviceType != 5 || THGIRItems == null)
			{
				return;
			}
			THGItem thgItem = null;
			if (!IsItemInTHGItemsList((short)e.Alarm.Index, ref thgItem))
			{
				return;
			}
			int num = 0;
			// num becomes 1 when the alarm timestamp is non-empty and either the item has no
			// previous alarm or the previous alarm's timestamp differs. For example, a second
			// alarm repeating timestamp "T" gives 0, while a first alarm with "T" gives 1. An
			// empty timestamp always gives 0.
			num = ((!(e.Alarm.Timestamp != string.Empty) || thgItem.LastAlarm == null || !(thgItem.LastAlarm.Timestamp != e.Alarm.Timestamp)) ? ((string.Empty != e.Alarm.Timestamp && thgItem.LastAlarm == null) ? 1 : 0) : 1);
			// The item's previous alarm is exposed to handlers through e.Previous, and the new
			// alarm is stored even when no event is raised. A repeated timestamp therefore still
			// replaces LastAlarm but stays silent.
			e.Previous = thgItem.LastAlarm;
			thgItem.LastAlarm = e.Alarm;
			if (num == 0)
			{
				return;
			}
			OnAlarmReceived(e);
		}

		/// <summary>
		/// Raises THGItemsUpdated with empty arguments; it does nothing when there are no
		/// subscribers.
		/// </summary>
		protected virtual void OnTHGItemsUpdated()
		{
			THGItemsUpdated?.Invoke(this, new EventArgs());
		}

		protected virtual void OnAlarmReceived(AlarmReceivedEventArgs e)
		{
			// Copying the delegate to a local first means a handler unsubscribing between the null
			// check and the call cannot cause a null invocation.
			AlarmReceivedEventHandler alarmReceivedEventArgs = AlarmReceived;
			if (alarmReceivedEventArgs != null)
			{
				alarmReceivedEventArgs(this, e);
			}
		}
	}
}
