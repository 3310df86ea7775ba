/*
 * Names the states a sounder data subscription moves through, including error outcomes, and wraps
 * one state as event args for change handlers.
 */
using System;
using System.Reflection;

namespace Torrimex.Navsuite.SounderCommon
{
    [Obfuscation(Feature = "renaming")]
    public enum SubscriptionState
    {
        /// <summary>
        /// As the first member, UnSubscribed is 0 and is the value of an unset SubscriptionState.
        /// </summary>
        UnSubscribed,
        Subscribing,
        Subscribed,
        UnSubscribing,
        UpdatingSubscription,
        InvalidACK,
        InvalidRange,
        NoData
    }

    public class SubscriptionStateChangeEventArgs : EventArgs
    {
        SubscriptionState _State;

        public SubscriptionStateChangeEventArgs(SubscriptionState State)
        {
            _State = State;
        }

        public SubscriptionState State
        {
            get { return _State; }
        }
    }
}
