/*
 * Carries one integer action code for an action-performed notification, set through a constructor
 * or changed later through a read-write property.
 */
using System;

namespace VALVOBEX.Nexus.SDK
{
    /// <summary>Data for ActionPerformed event</summary>
    public class ActionPerformedEventArgs
    {
        #region Constructor

        /// <summary>
        /// Leaves the action code at zero when no type is given.
        /// </summary>
        public ActionPerformedEventArgs()
        {
            this.actionType = 0x00;
        }

        /// <summary>
        /// Stores the given code unchanged, with no range check.
        /// </summary>
        public ActionPerformedEventArgs(int type)
        {
            this.actionType = type;
        }

        #endregion

        #region Properties

        /// <summary>Nexus Action consts</summary>
        private int actionType;
        public int ActionType
        {
            get
            {
                return actionType;
            }
            set
            {
                actionType = value;
            }
        }

        #endregion

    }
}
