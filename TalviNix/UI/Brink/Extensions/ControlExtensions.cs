/*
 * Uses reflection to reach a WinForms control's non-public Events property, an EventHandlerList,
 * and the non-public static key fields declared on Control whose names are "Event" followed by the
 * event name. With these it counts or detaches the handlers of named events. Both operations
 * follow the same lookup chain, and when any step fails (no property, no list, no field, or a null
 * key) they return 0 or do nothing, without raising an error.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TalviNix.UI.Brink.Extensions
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Telt het aantal handlers dat voor het opgegeven event van de control is geregistreerd.
        /// </summary>

        public static int CountEventHandlers(this Control control, string eventName)

        {

            var count = 0;

            // For example, an eventName of "Click" gives the field name "EventClick".
            var evStr = "Event" + eventName;



            PropertyInfo eventHandlersProperty = control.GetType().GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance);

            if (eventHandlersProperty != null)

            {

                EventHandlerList eventHandlers = eventHandlersProperty.GetValue(control, null) as EventHandlerList;



                if (eventHandlers != null)

                {

                    // The key field is looked up only on Control itself, so static key fields
                    // declared by derived control types are not found.
                    FieldInfo eventKey = typeof(Control).GetField(evStr, BindingFlags.NonPublic | BindingFlags.Static);



                    if (eventKey != null)

                    {

                        // The field is static, so the instance argument is ignored.
                        object key = eventKey.GetValue(control);



                        if (key != null)

                        {

                            // The indexer yields null when nothing is registered under this key.
                            Delegate evDelegate = eventHandlers[key];



                            if (evDelegate != null)

                            {

                                // A multicast delegate holds one entry per subscription, so the
                                // same handler added twice is counted twice.
                                count = evDelegate.GetInvocationList().Count();

                            }

                        }

                    }

                }

            }

            return count;
        }

        #region RemoveEvent

        public static void RemoveEvent(this Control control, string eventName)
        {
            control.RemoveEvent(new string[] { eventName });
        }

        public static void RemoveEvent(this Control control, params string[] eventNames)
        {
            // A null or empty array leaves the control unchanged.
            if (eventNames != null && eventNames.Any())
            {

                PropertyInfo eventHandlersProperty = control.GetType().GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance);
                if (eventHandlersProperty != null)
                {
                    EventHandlerList eventHandlers = eventHandlersProperty.GetValue(control, null) as EventHandlerList;
                    if (eventHandlers != null)
                    {
                        foreach (string eventName in eventNames)
                        {
                            string evStr = "Event" + eventName;
                            // Names without a matching key field on Control are skipped.
                            FieldInfo eventKey = typeof(Control).GetField(evStr, BindingFlags.NonPublic | BindingFlags.Static);
                            if (eventKey != null)
                            {
                                object key = eventKey.GetValue(control);
                                if (key != null)
                                {
                                    // This removes the whole combined delegate stored under the
                                    // key, detaching every handler of that event in one step.
                                    eventHandlers.RemoveHandler(key, eventHandlers[key]);
                                }
                            }
                        }
                    }
                }

            }

        }

        #endregion RemoveEvent

    }
}
