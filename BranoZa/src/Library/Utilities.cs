/*
 * Wraps MessagingCenter in typed helpers keyed by the Events name. Notify sends with the shared
 * Lock object as sender, so subscribers get only the argument and receive a message only when its
 * argument type matches.
 */
using System;
using Xamarin.Forms;

namespace BranoZa.Library
{
    public static class Utilities
    {
        private static readonly object Lock = new object();

        public static void Subscribe<TArgs>(this object subscriber, Events eventSubscribed, Action<TArgs> callBack)
        {
            void HandleEvent(object sender, TArgs arg)
            {
                callBack.Invoke(arg);
            }

            MessagingCenter.Subscribe(subscriber, eventSubscribed.ToString(), (Action<object, TArgs>) HandleEvent);
        }

        public static void Notify<TArgs>(Events eventNotified, TArgs argument)
        {
            MessagingCenter.Send(Lock, eventNotified.ToString(), argument);
        }
    }
}
