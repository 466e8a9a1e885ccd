/*
 * Debounces a boolean input sampled by repeated Set calls: a new value becomes State, raising
 * StateChanged, only once Set keeps receiving it for at least ChatteringTime milliseconds.
 */
using System;

namespace Peldenia.Measure
{
    public class Chattering
    {
        #region Private
        // Field
        private bool prevState = false;
        private DateTime prevTime = DateTime.Now;
        #endregion

        #region Public
        // Event
        public event EventHandler<ChatteringStateChangedEventArgs> StateChanged;
        // Property
        public Boolean State { get; private set; }
        public Int32 ChatteringTime { get; set; }
        // Constructor
        public Chattering()
        {
            State = false;
            ChatteringTime = 300;
        }
        public void Set(bool Value)
        {
            // A sample that differs from the previous one restarts the timer; with 300 ms, true at
            // 0 ms, false at 100 ms and true at 150 ms mean State turns true only on a true call
            // at 450 ms or later.
            if (prevState == Value)
            {
                if ((DateTime.Now - prevTime).TotalMilliseconds >= ChatteringTime)
                {
                    if (State != Value)
                    {
                        if (StateChanged != null) StateChanged(this, new ChatteringStateChangedEventArgs(Value));
                        State = Value;
                    }
                }
            }
            else
            {
                prevState = Value;
                prevTime = DateTime.Now;
            }

        }
        #endregion
    }
    public class ChatteringStateChangedEventArgs : EventArgs
    {
        public bool Value { get; private set; }
        public ChatteringStateChangedEventArgs(bool Value)
        {
            this.Value = Value;
        }
    }
}
