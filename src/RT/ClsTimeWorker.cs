/*
 * Keeps a New York clock and a market-hours flag. The constructor measures an offset once, either
 * from an HTTP Date header or from a time-zone conversion of the local clock. It then starts a
 * thread that raises TimeTick once a second with local time minus that offset, and updates
 * IsMktTime from a fixed daily window.
 */
using System;
using System.Threading;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RT
{
    public class ClsTimeWorker
    {
        public readonly Thread WorkThread;

        public delegate void TimeTickEventHandler(DateTime datetime);

        public event TimeTickEventHandler TimeTick;

        private static readonly TimeZoneInfo NYtimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("Eastern Standard Time");



        public bool _StopRequested ;
        public ClsTimeWorker ()
        {
            _StopRequested = false;
            _IsMktTime = false;
            // Only TimeOfDay is kept, so the window is 09:30:02 to 15:59:58 on every day, with no
            // weekday check.
            _MktOpenTime = new DateTime(DateAndTime.Now.Year, DateAndTime.Now.Month, DateAndTime.Now.Day, 9, 30, 2).TimeOfDay;
            _MktCloseTime = new DateTime(DateAndTime.Now.Year, DateAndTime.Now.Month, DateAndTime.Now.Day, 15, 59, 58).TimeOfDay;
            _connAttemps = 0;
            // As a foreground thread it keeps the process alive until Stop ends the loop.
            WorkThread = new Thread(DoTask) { IsBackground = false };
            // Runs before the thread starts, so the first tick already uses the offset.
            GetNistTime();
            WorkThread.Start();
        }

        private bool _IsMktTime;
        public bool IsMktTime => _IsMktTime;

        private TimeSpan _MktOpenTime;
        private TimeSpan _MktCloseTime;


        private int _connAttemps;

        public void Stop()
        {
            _StopRequested = true;
            WorkThread.Join(TimeSpan.FromSeconds(3d));
            WorkThread.Abort();
        }

        private bool _IsCompleted;

        public bool IsCompleted => _IsCompleted;

        private TimeSpan _timeCorrection;

        /// <summary>
        /// True New York time
        /// </summary>
        /// <returns></returns>
        public DateTime GetTimeNY()
        {
            // Example: a local clock at 17:00 with an offset of 7 hours gives 10:00.
            return DateAndTime.Now - _timeCorrection; 
        }


        private void DoTask()
        {
            do
            {
                var datetime = DateAndTime.Now - _timeCorrection;

                var dt = datetime.TimeOfDay;
                TimeTick?.Invoke(datetime);
                if (!_StopRequested)
                {
                    // Both ends of the window are inclusive.
                    _IsMktTime = dt >= _MktOpenTime && dt <= _MktCloseTime;
                    Thread.Sleep(1000);
                }
            } while (!_StopRequested);

            
        }

        /// <summary>
        /// The GMT header time is treated as UTC by ConvertTimeFromUtc, so the offset also absorbs
        /// any error in the local clock.
        /// </summary>
        private void GetNistTime()
        {
            try {
                DateTime orgDateTime;
                using (var response = ((System.Net.HttpWebRequest)System.Net.WebRequest.Create("http://www.google.com")).GetResponse())
                    orgDateTime = DateTime.ParseExact(response.Headers["date"], 
                        "ddd, dd MMM yyyy HH:mm:ss 'GMT'", System.Globalization.CultureInfo.InvariantCulture,
                        System.Globalization.DateTimeStyles.None);
                var l_DateTime = TimeZoneInfo.ConvertTimeFromUtc(orgDateTime, NYtimeZoneInfo);
                _timeCorrection = DateAndTime.Now - l_DateTime;

                PublicVar.oLoggerWorker.Print(string.Format("GetNistTime.Success: _timeCorrection={0}", _timeCorrection));
            }
            catch (Exception ex)
            {
                // The fallback trusts the local clock and keeps only the difference between the
                // local and Eastern zones.
                DateTime l_DateTime = TimeZoneInfo.ConvertTime(DateAndTime.Now, NYtimeZoneInfo);
                _timeCorrection = DateAndTime.Now - l_DateTime;
                
                PublicVar.oLoggerWorker.Print(string.Format("GetNistTime.Error:{0}. _timeCorrection={1}", ex.Message, _timeCorrection));
            }
        }

    }
}
