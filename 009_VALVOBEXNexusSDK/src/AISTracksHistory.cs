using System;

namespace VALVOBEX.Nexus.SDK
{
	/// <summary>
	/// AISTracksHistory contains the history of AISTracks
	/// Typically, this is a servers function
	/// </summary>
	public class AISTracksHistory
	{
		/// <summary>
		/// Each ship keeps at most Length reports, 10 unless Length is changed.
		/// </summary>
		public AISTracksHistory()
		{
			this.length = AISTracksHistory.DEFAULT_LENGTH;
		}
		public const int NONE = -1;
		private const int DEFAULT_LENGTH = 10;

		private int length; // length of each array of tracks
		public int Length{ get { return length; } set { length = value; } }
		
		private AISTrack[][] tracks;
		public AISTrack[][]	Tracks
		{ 
			get 
			{
				if(tracks == null)
					return null;

				// Clone copies only the outer array, so callers share the inner per-ship arrays
				// and the track objects with the history.
				return (AISTrack[][])tracks.Clone();
			}
		} 

		/// <summary>
		/// Adds an array of AISTracks to the history, updating the existing track arrays
		/// </summary>
		/// <param name="trackArray"></param>
		public void AddTrackArrayToHistory(AISTrack[] trackArray)
		{
			// The lock covers the whole batch and the pruning pass, so a reader never sees a
			// half-applied batch.
			lock(this)
			{
				if(trackArray == null)
					return;

				for(int i = 0; i < trackArray.Length; i++)
				{
					AddTrackToHistory(trackArray[i]);
				}

				// After each batch, ships absent from it are dropped; a ship must appear in every
				// call to keep its history, and an empty or all-null batch clears everything.
				UpdateHistory();
			}
		}

		/// <summary>
		/// Returns an array of AISTracks pertaining to a specified AIS ID
		/// </summary>
		/// <param name="id">Specifies the AIS ID of the history to return </param>
		/// <returns></returns>
		public AISTrack[] GetTrackHistory(int id)
		{
			AISTrack[] returnValue = null;
			bool found = false;

			lock(this)
			{
				if(tracks != null)
				{
					for(int i = 0; i < tracks.Length; i++)
					{
						if(found == false)
						{
							// Element 0 is always the newest report, so the match is on the latest
							// Id.
							if(tracks[i] != null && tracks[i][0] != null && tracks[i][0].Id == id)
							{
								returnValue = (AISTrack[])tracks[i].Clone();
								found = true;
							}
						}
						else
							break;
					}
				}
			}

			return returnValue;
		}
		
		// Adds an AIS track to the history. If the target already exists, it adds it 
		// to the front of the existing array, otherwise it creates a new element for the 
		// tracks array for the new target
		private void AddTrackToHistory(AISTrack track)
		{
			if(track == null)
				return;

			int InHistory;

			// if the track ID is in the history, add it to the history array
			if(NONE != (InHistory = IsTrackIdInHistory(track.Id)))
			{
				// Only the first report for a ship in a batch is kept; later duplicates with the
				// same Id are ignored until the next batch.
				if(updated[InHistory] == true)
					return;

				AddTrackEntry(track, ref tracks[InHistory]);
				updated[InHistory] = true;
				// count equals the number of true entries in updated, which UpdateHistory relies
				// on to size the pruned array.
				count++;
				return;
			}

			// if the track wasn't in the history, add it as new element to the tracks array
			if(tracks == null)
			{
				// no tracks at all - start backup with an array of at least one track
				tracks = new AISTrack[1][];
				updated = new bool[1];
				AddTrackEntry(track, ref tracks[0]);
				updated[0] = true;
				count++;
				return;
			}

			// increase the size of the existing tracks history array
			AISTrack[][] newtracks = new AISTrack[tracks.Length + 1][];
			bool[] newupdated = new bool[tracks.Length + 1];
			tracks.CopyTo(newtracks, 0);
			updated.CopyTo(newupdated, 0);
			tracks = newtracks;
			updated = newupdated;

			AddTrackEntry(track, ref tracks[tracks.Length-1]);
			updated[tracks.Length-1] = true;
			count++;
		}

		// Returns the index in the tracks array of an existing AIS with the passed ID, or NONE
		// if no track with the ID exists
		private int IsTrackIdInHistory(int id)
		{
			int returnValue = NONE;
			bool found = false;
			if(tracks != null)
			{
				for(int i = 0; i < tracks.Length && found == false; i++)
				{
					if(tracks[i] != null && tracks[i][0] != null && tracks[i][0].Id == id)
					{
						found = true;
						returnValue = i;
					}
				}
			}
			return returnValue;
		}
		
		// Add a track (this->track) to an array of existing tracks (this->history)
		// the track is added to the front of the array (element 0), bumping all other 
		// elements back.
		private void AddTrackEntry(AISTrack track, ref AISTrack[] history)
		{
			if(track == null)
				return;

			// If there is an existing history array
			if(history != null)
			{
				// and the history array hasn't reached the max length yet
				// add the track to the history array 
				if(history.Length < length)
				{
					AISTrack[] newEntry = new AISTrack[history.Length + 1];
					history.CopyTo(newEntry, 1);
					newEntry[0] = track;
					history = newEntry;
				}
				else
				{
				// we're at max length for history, so we move the last one off the end
				// and add the new one at the front
					for(int i = history.Length-1; i > 0; i--)
					{	
						history[i] = history[i-1];
					}
					history[0] = track;	
				}			
			}
			else
			{
				// there was no history, so we create a new array, and add the track 
				// to the first element
				history = new AISTrack[1];
				history[0] = track;
			}
		}

		int count = 0; // keeps track of the number of elements we update in the tracks, so we can 
					   // garbage collect somewhat at the end of adding all the tracks. 
		bool[] updated; // lets us keep track of which of our element arrays have new tracks for them

		/// <summary>
		/// Updates the AIS History arrays after an initial batch has been submitted to the UpdateHistory routine
		/// </summary>
		private void UpdateHistory()
		{
			// With no updates in the batch, count is 0 and the whole history is discarded.
			if(tracks != null && count <= tracks.Length && count > 0) // sanity check
			{
				int next = 0;
				AISTrack[][] newtracks = new AISTrack[count][];

				// only copy the tracks that were updated in this cycle
				for(int i = 0; i < tracks.Length && next < count; i++)
				{
					if(updated[i] == true)
					{
						newtracks[next] = tracks[i];
						next++;
					}
				}
				count = 0; // reset for next batch
				tracks = newtracks;
				// A fresh all-false flag array starts the next batch, aligned with the pruned
				// tracks array.
				updated = new bool[tracks.Length];
			}
			else // we reset the tracks and updates list
			{
				count = 0;
				updated = null;
				tracks = null;
			}
		}

	}
}
