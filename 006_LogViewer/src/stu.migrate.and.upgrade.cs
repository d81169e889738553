/*
 * Backs the STU views with a bindable set of enrollment counts, a cache that mirrors STU summaries
 * pushed by a state observer, and static painters for outlined text and status and state icons.
 * StuSummaryCache subscribes, requests all summaries, then signals readiness. Each change batch is
 * moved onto the sync object's thread, applied to a list and a dictionary kept in step by STU id,
 * and followed by another readiness signal. EnrollmentCounts.CopyFrom raises PropertyChanged only
 * for values that actually differ. The painters draw into a rectangle supplied by the caller.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using MIPCommon.SharedTypes;
using MIPCommon.Domain;
using System.Reflection;
using System.Drawing.Text;
using System.Drawing;


namespace LogViewer
{
    /// <summary>
    /// The setters do not raise PropertyChanged; only CopyFrom notifies listeners, so bulk updates
    /// should go through it.
    /// </summary>
    public class EnrollmentCounts : INotifyPropertyChanged
    {
        private int online;
        private int offline;
        private int onBackupPath;
        private int inStandby;
        private int unenrolled;
        private int pendingEnroll;
        private int totalContactable;
        private int totalUncontactable;

        public EnrollmentCounts()
        {
        }

        public int Online { get { return online; } set { online = value; } }
        public int Offline { get { return offline; } set { offline = value; } }
        public int OnBackupPath { get { return onBackupPath; } set { onBackupPath = value; } }
        public int InStandby { get { return inStandby; } set { inStandby = value; } }
        public int Unenrolled { get { return unenrolled; } set { unenrolled = value; } }
        public int PendingEnroll { get { return pendingEnroll; } set { pendingEnroll = value; } }
        public int TotalContactable { get { return totalContactable; } set { totalContactable = value; } }
        public int TotalUncontactable { get { return totalUncontactable; } set { totalUncontactable = value; } }

        /// <summary>
        /// Copies every public property by reflection and notifies only for the ones that differ.
        /// For example, if other.Online is 5 and this.Online is 3, Online becomes 5 and a single
        /// PropertyChanged("Online") fires, while equal counts fire nothing.
        /// </summary>
        public void CopyFrom(EnrollmentCounts other)
        {
            foreach (PropertyInfo pi in GetType().GetProperties())
            {
                object v = pi.GetValue(other, null);
                if (!Equals(pi.GetValue(this, null), v))
                {
                    pi.SetValue(this, v, null);
                    OnPropertyChanged(pi.Name);
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string p)
        {
            // The handler is copied to a local so that an unsubscribe between the null check and
            // the call cannot leave a null delegate to invoke.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(p));
            }
        }
    }

    public class StuSummaryCache
    {
        private System.ComponentModel.ISynchronizeInvoke sync;
        private MIPCommon.RPCInterfaces.Processor.IStuStateObserver observer;
        private object syncLock = new object();
        private BindingList<STUSummary> summaries = new BindingList<STUSummary>();
        private Dictionary<Guid, STUSummary> summariesById = new Dictionary<Guid, STUSummary>();

        /// <summary>
        /// Subscribing before RequestAllSummaries means the initial set of summaries cannot arrive
        /// before a handler exists. The readiness call then lets the observer begin sending change
        /// events.
        /// </summary>
        public StuSummaryCache(System.ComponentModel.ISynchronizeInvoke sync, MIPCommon.RPCInterfaces.Processor.IStuStateObserver stuStateObserver)
        {
            this.sync = sync;
            observer = stuStateObserver;
            observer.STUSummaryChanged += new EventHandler<MIPCommon.RPCInterfaces.Processor.STUSummaryChangedEventArgs>(sc_STUSummaryChanged);
            observer.RequestAllSummaries();
            observer.ReadyToReceiveMoreSTUSummaryChangedEvents();
        }

        public event EventHandler<StuRecordChangedArgs> StuRecordChanged;

        /// <summary>
        /// Listeners receive a new STUSummary built from the stored record and state, not the
        /// cached instance.
        /// </summary>
        private void RaiseStuRecordChanged(EChangeType ct, STUSlim stu, STUDynamicState dyn)
        {
            if (StuRecordChanged != null)
            {
                StuRecordChanged(this, new StuRecordChangedArgs(ct, new STUSummary(stu.ID, stu, dyn)));
            }
        }

        public BindingList<STUSummary> Summaries { get { return summaries; } }

        /// <summary>
        /// Returns null for an id that has not been added or has already been deleted.
        /// </summary>
        public STUSummary GetSummary(Guid idStu)
        {
            STUSummary stus;
            if (summariesById.TryGetValue(idStu, out stus))
                return stus;
            else
                return null;
        }

        private void sc_STUSummaryChanged(object sender, MIPCommon.RPCInterfaces.Processor.STUSummaryChangedEventArgs e)
        {
            // When called off the sync object's thread, the event is queued asynchronously onto
            // that thread and this call returns. All BindingList changes therefore happen on the
            // thread that owns the bound controls.
            if (sync.InvokeRequired)
            {
                sync.BeginInvoke(new EventHandler<MIPCommon.RPCInterfaces.Processor.STUSummaryChangedEventArgs>(sc_STUSummaryChanged), new object[] { sender, e });
                return;
            }
            // ReplaceFullSet is handled one item at a time, exactly like a single upsert. Cached
            // entries that are missing from a full set are not removed.
            foreach (var change in e.Changes)
            {
                switch (change.ChangeType)
                {
                    case EChangeType.SingleUpdateOrAdd:
                    case EChangeType.ReplaceFullSet:
                        HandleStuStateSummaryUpdateOrAdd(change.StuSummary.ID, change.StuSummary);
                        break;
                    case EChangeType.Delete:
                        HandleStuStateSummaryDelete(change.StuSummary.ID);
                        break;
                }
            }
            // Readiness is signalled only after the whole batch has been applied.
            observer.ReadyToReceiveMoreSTUSummaryChangedEvents();
        }

        private void HandleStuStateSummaryUpdateOrAdd(Guid idStu, STUSummary ss)
        {
            lock (syncLock)
            {
                STUSummary summary;

                if (!summariesById.TryGetValue(idStu, out summary))
                {
                    // A new id whose DBStu is null is skipped without being stored, so a later
                    // change for the same id that carries a DBStu adds it then.
                    if (ss.DBStu == null)
                    {
                        //STU is not yet part of system, ignore for now.
                        return;
                    }

                    summary = ss;
                    summariesById.Add(idStu, summary);
                    summaries.Add(summary);
                }
                else
                {
                    // An existing entry is updated in place, which keeps the same object in the
                    // BindingList for any bound views.
                    summary.UpdateAll(ss);
                }

                // Both adds and updates are reported as ReplaceFullSet, and the event is raised
                // while the lock is still held.
                RaiseStuRecordChanged(EChangeType.ReplaceFullSet, summary.DBStu, summary.STUStateSummary);
            }
        }

        private void HandleStuStateSummaryDelete(Guid id)
        {
            lock (syncLock)
            {
                STUSummary summary;
                // An unknown id is ignored, and deletes raise no StuRecordChanged.
                if (summariesById.TryGetValue(id, out summary))
                {
                    bool x = summaries.Remove(summary);
                    bool z = summariesById.Remove(id);
                }
            }
        }
    }

    public static class OutlinedTextPainter
    {
        /// <summary>
        /// Text wider than the rectangle is shortened by an average character width. For example,
        /// 20 characters measuring 200 px in a 100 px box give a width of 10 per character and
        /// maxChars = (int)(96 / 10) - 3 = 6. Six characters are kept, the string-table suffix is
        /// appended, and the result is measured again. If maxChars is not positive, the text
        /// becomes empty.
        /// </summary>
        public static void DrawOutlinedText(Graphics g, string t, Font font, Brush dark, Brush light, Rectangle shadowRectangle)
        {
            SizeF size = g.MeasureString(t, font);
            if (size.Width > shadowRectangle.Width)
            {
                double charWidth = (double)size.Width / t.Length;
                int maxChars = (int)((shadowRectangle.Width - 4) / charWidth) - 3;
                if (maxChars > 0)
                {
                    t = t.Substring(0, Math.Min(t.Length - 1, maxChars)) + StringTable.ReadString(43856);
                    size = g.MeasureString(t, font);
                }
                else
                {
                    t = string.Empty;
                }
            }
            // Centres the text in the rectangle, using integer halves of its size plus a one-pixel
            // offset.
            float textx = shadowRectangle.Width / 2 - size.Width / 2f + 1.0f;
            float texty = shadowRectangle.Height / 2 - size.Height / 2f + 1.0f;
            // The light brush is drawn at all nine offsets from -1 to 1 on each axis to form a
            // halo, and the dark text is then drawn over the centre.
            for (int i = -1; i < 2; i++)
            {
                for (int j = -1; j < 2; j++)
                {
                    g.DrawString(t, font, light, new PointF(textx + shadowRectangle.X + i, texty + shadowRectangle.Y + j));
                }
            }

            g.DrawString(t, font, dark, new PointF(textx + shadowRectangle.X, texty + shadowRectangle.Y));
        }

    }

    public static class StatusIconPainter
    {
        /// <summary>
        /// The position of each image matches the character position it stands for in the mod
        /// string passed to DrawStatusIcons.
        /// </summary>
        private static Image[] Images = new[]{
                    IconResources.power_error16,
                            IconResources.battery_error16,
                            IconResources.telephone_error16,
                            IconResources.serialport_error16,
                            IconResources.Deprecated_Firmware_16x16,
                            IconResources.fileimport_orange,
                            IconResources.streamingReview16,
                            IconResources.cloud_16};

        /// <summary>
        /// Character i of mod selects Images[i], and any character other than 'X' draws that icon.
        /// Only drawn icons advance x, so the icons pack to the left. For example, a width of 200
        /// with 16 px icons gives step = (200 - 32) / 7 = 24. The icon size is capped at the row
        /// height.
        /// </summary>
        public static void DrawStatusIcons(Graphics g, Rectangle r, string mod)
        {
            //we need to map each of the characters onto a unique icon (if exists)
            int iconSize = Math.Min(Images[0].Width, r.Height);
            int step = (r.Width - 2 * iconSize) / (Images.Length - 1);
            int xPosition = r.X + iconSize / 2;
            int yPosition = r.Y + r.Height / 2 - iconSize / 2;
            for (int i = 0; i < Math.Min(Images.Length, mod.Length); i++)
            {
                if (mod[i] != 'X')
                {
                    g.DrawImage(Images[i], new Rectangle(xPosition, yPosition, iconSize, iconSize));
                    xPosition += step;
                }
            }
        }
    }

    public static class StuStateIconPainter
    {
        /// <summary>
        /// The online state picks the first icon and the monitoring state picks the second.
        /// Unenrolled clears the online icon so only the cancel icon shows, and unlisted states add
        /// no icon, so zero to two images are drawn.
        /// </summary>
        public static void DrawStateIcons(Graphics g, Rectangle r, ESTUOnlineState e, EStuMonitoringState f)
        {
            Image i1 = null;
            Image i2 = null;
            switch (e)
            {
                case ESTUOnlineState.Online:
                    i1 = IconResources.ok;
                    break;
                case ESTUOnlineState.Offline:
                    i1 = IconResources.editdelete;
                    break;
                case ESTUOnlineState.OnBackupPath:
                    i1 = IconResources.messagebox_warning1;
                    break;
            }
            switch (f)
            {
                case EStuMonitoringState.NeverEnrolled:
                case EStuMonitoringState.Enrolling:
                    i2 = IconResources.bookmarks_list_add1;
                    break;
                case EStuMonitoringState.StandBy:
                    i2 = IconResources.control_pause_blue;
                    break;
                case EStuMonitoringState.Unenrolled:
                    i2 = IconResources.cancel;
                    i1 = null;
                    break;
            }
            List<Image> images = new List<Image>();
            if (i1 != null) images.Add(i1);
            if (i2 != null) images.Add(i2);
            ImageStripRenderer.DrawImageRow(g, r, images.ToArray());
        }
    }
}
