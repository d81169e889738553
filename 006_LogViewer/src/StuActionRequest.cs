/*
 * Bundles what is needed to control actions on one STU: its ID, serial number and product type,
 * the matching SkyCommand device ID, and the list of actions. The parameterised constructor copies
 * these from an STU and an ActionList. The setters are private, so the values are fixed once
 * built, though the action list itself can still be changed through its getter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using IXLAVO.SkyCommand.DTO;
using MIPCommon.Domain;
using MIPCommon.STUMessages.IPFast;

namespace LogViewer
{
    public class StuActionRequest
    {
        private Guid m_stuID;

        private string m_serialNumber;

        private Guid m_skycommandDeviceID;

        private IPFastMessage.ProductType m_productType;

        /// <summary>
        /// Starts as an empty list, so an object built with the parameterless constructor returns
        /// an empty list rather than null.
        /// </summary>
        private List<ActionDTO> m_controlActions = new List<ActionDTO>();

        public StuActionRequest()
        {
        }

        public StuActionRequest(STU stu, Guid skycommandDeviceID, ActionList actions)
            : this()
        {
            // Both stu and actions must be non-null; dereferencing either when null throws a
            // NullReferenceException.
            StuID = stu.ID;
            ProductType = stu.ProductType;
            SerialNumber = stu.SerialNumber;
            SkycommandDeviceID = skycommandDeviceID;
            // ToList enumerates the actions immediately into a new list, so items later added to
            // or removed from the ActionList's collection do not appear here.
            ControlActions = actions.Actions.ToList();
        }

        /// <summary>
        /// get
        /// </summary>
        public Guid StuID
        {
            get
            {
                return m_stuID;
            }

            private set
            {
                m_stuID = value;
            }
        }

        /// <summary>
        /// get
        /// </summary>
        public string SerialNumber
        {
            get
            {
                return m_serialNumber;
            }

            private set
            {
                m_serialNumber = value;
            }
        }

        /// <summary>
        /// get
        /// </summary>
        public Guid SkycommandDeviceID
        {
            get
            {
                return m_skycommandDeviceID;
            }

            private set
            {
                m_skycommandDeviceID = value;
            }
        }

        /// <summary>
        /// get
        /// </summary>
        public List<ActionDTO> ControlActions
        {
            get
            {
                return m_controlActions;
            }

            private set
            {
                m_controlActions = value;
            }
        }

        /// <summary>
        /// get
        /// </summary>
        public IPFastMessage.ProductType ProductType
        {
            get
            {
                return m_productType;
            }

            private set
            {
                m_productType = value;
            }
        }
    }
}
