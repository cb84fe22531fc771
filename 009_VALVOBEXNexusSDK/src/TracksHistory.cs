/*
 * Keeps a short, newest-first history of Track objects for each track Id, fed one batch at a time.
 * AddTrackArrayToHistory locks the instance and passes each non-null track to AddTrackToHistory,
 * which finds or appends the Id's slot, prepends the track through AddTrackEntry, marks the slot
 * in updated and counts it. It then calls UpdateHistory, which drops every slot the batch did not
 * touch. The tracks, updated and count fields are shared by these steps and are only consistent
 * again after UpdateHistory resets them. GetTrackHistory returns a copy of one Id's history.
 */
namespace VALVOBEX.Nexus.SDK
{
    using System;
    using System.Collections.Generic;

    public class TracksHistory
    {
        /// <summary>
        /// Returned by IsTrackIdInHistory when no slot holds the Id.
        /// </summary>
        public const int NONE = -1;
        private const int DEFAULT_LENGTH = 10;

        private int length;
        /// <summary>
        /// One array per Id, where element 0 is the newest track and its Id identifies the slot.
        /// </summary>
        private Track[][] tracks;
        /// <summary>
        /// Parallel to tracks: true for slots that already got a track in the current batch.
        /// </summary>
        private bool[] updated;
        /// <summary>
        /// Number of slots marked in updated during the current batch; UpdateHistory sizes the new
        /// tracks array from it.
        /// </summary>
        private int count;

        public TracksHistory()
        {
            this.length = DEFAULT_LENGTH;
        }

        /// <summary>
        /// Caps how far each history grows; lowering it does not trim histories that are already
        /// longer, they keep their size and only rotate.
        /// </summary>
        public int Length
        {
            get { return length; }
            set { length = value; }
        }

        public Track[][] Tracks
        {
            get
            {
                if (tracks == null)
                {
                    return null;
                }

                // Shallow copy: the outer array is new but the per-Id arrays are shared, and
                // AddTrackEntry can still shift them in place.
                return (Track[][])tracks.Clone();
            }
        }

        #region Public Methods

        public void AddTrackArrayToHistory(Track[] trackArray)
        {
            lock (this)
            {
                if (trackArray == null)
                {
                    return;
                }

                for (int i = 0; i < trackArray.Length; i++)
                {
                    AddTrackToHistory(trackArray[i]);
                }

                // Runs even when the batch adds nothing: with count 0 every history is discarded.
                // A null array returns earlier and leaves the history intact.
                UpdateHistory();
            }
        }

        public Track[] GetTrackHistory(int id)
        {
            Track[] history = null;
            bool flag = false;

            lock (this)
            {
                if (tracks != null)
                {
                    for (int i = 0; i < tracks.Length; i++)
                    {
                        if (flag)
                        {
                            break;
                        }

                        if (tracks[i] != null && tracks[i][0] != null && tracks[i][0].Id == id)
                        {
                            // Gives back a copy ordered newest first, or null when no slot has
                            // this Id.
                            history = (Track[])tracks[i].Clone();
                            flag = true;
                        }
                    }
                }
            }

            return history;
        }

        #endregion Public Methods

        #region Private Methods

        private void AddTrackToHistory(Track track)
        {
            if (track == null)
            {
                return;
            }

            int index;

            if (NONE != (index = IsTrackIdInHistory(track.Id)))
            {
                // Only the first track for an Id in a batch is kept; later ones with the same Id
                // are ignored until the next batch.
                if (updated[index])
                {
                    return;
                }

                AddTrackEntry(track, ref tracks[index]);
                updated[index] = true;
                count++;
            }
            else
            {
                if (tracks == null)
                {
                    tracks = new Track[1][];
                    updated = new bool[1];

                    AddTrackEntry(track, ref tracks[0]);
                    updated[0] = true;
                    count++;
                }
                else
                {
                    // Grows both parallel arrays by one so the new Id gets the last slot.
                    Track[][] temp = new Track[tracks.Length + 1][];
                    bool[] bTemp = new bool[tracks.Length + 1];

                    tracks.CopyTo(temp, 0);
                    updated.CopyTo(bTemp, 0);

                    tracks = temp;
                    updated = bTemp;

                    AddTrackEntry(track, ref tracks[tracks.Length - 1]);
                    updated[tracks.Length - 1] = true;
                    count++;
                }
            }
        }

        private int IsTrackIdInHistory(int id)
        {
            int index = NONE;
            bool flag = false;

            if (tracks != null)
            {
                for (int i = 0; i < tracks.Length && !flag; i++)
                {
                    if (tracks[i] != null && tracks[i][0] != null && tracks[i][0].Id == id)
                    {
                        flag = true;
                        index = i;
                    }
                }
            }

            return index;
        }

        private void AddTrackEntry(Track track, ref Track[] history)
        {
            if (track == null)
            {
                return;
            }

            if (history != null)
            {
                // Example with Length 3: [t1,t0] grows to [t2,t1,t0]; adding t3 to that full array
                // shifts it right in place, giving [t3,t2,t1].
                if (history.Length < this.length)
                {
                    Track[] temp = new Track[history.Length + 1];
                    history.CopyTo(temp, 1);
                    temp[0] = track;
                    history = temp;
                }
                else
                {
                    for (int i = history.Length - 1; i > 0; i--)
                    {
                        history[i] = history[i - 1];
                    }

                    history[0] = track;
                }
            }
            else
            {
                history = new Track[1];
                history[0] = track;
            }
        }

        private void UpdateHistory()
        {
            // Example: slots for Ids 1, 2 and 3 and a batch with Ids 3 and 4 leave updated as
            // [F,F,T,T] and count 2, so tracks becomes the slots for 3 and 4 in that order.
            if (tracks != null && count <= tracks.Length && count > 0)
            {
                int j = 0;
                Track[][] temp = new Track[count][];

                for (int i = 0; i < tracks.Length && j < count; i++)
                {
                    if (updated[i])
                    {
                        temp[j] = tracks[i];
                        j++;
                    }
                }

                count = 0;
                tracks = temp;
                updated = new bool[tracks.Length];
            }
            else
            {
                // Reached when the batch added no tracks, which clears all state.
                count = 0;
                updated = null;
                tracks = null;
            }
        }

        #endregion Private Methods
    }
}
