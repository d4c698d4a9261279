/*
 * Data object for a vehicle, holding an ID, a number and a description. Every getter and setter
 * first calls CheckGet or CheckSet with its own property name as a string, so that string must be
 * kept in step if a property is renamed.
 */
using JalviLia.Base.Attributes;
using JalviLia.Business.Base;
using System;

namespace JalviLia.Business.Member
{
    /// <summary>
    /// A vehicle that assignments can be given (Assignment.VehicleID).
    /// </summary>
    public class Vehicle : DataObject
    {
        public Vehicle() { }

        #region Fields
        /// <summary>
        /// Starts as null, so a new Vehicle has no ID until one is assigned.
        /// </summary>
        private Nullable<long> _vehicleID = null;
        public Nullable<long> VehicleID
        {
            get
            {
                CheckGet("VehicleID");
                return _vehicleID;
            }
            set
            {
                CheckSet("VehicleID");
                _vehicleID = value;
            }
        }

        /// <summary>
        /// Returned as Assignment.VehicleDisplay.
        /// </summary>
        private string _vehicleNumber = null;
        public string VehicleNumber
        {
            get
            {
                CheckGet("VehicleNumber");
                return _vehicleNumber;
            }
            set
            {
                CheckSet("VehicleNumber");
                _vehicleNumber = value;
            }
        }

        /// <summary>
        /// Description is optional, since VehicleValidationSet requires only VehicleNumber.
        /// </summary>
        private string _description = null;
        public string Description
        {
            get
            {
                CheckGet("Description");
                return _description;
            }
            set
            {
                CheckSet("Description");
                _description = value;
            }
        }
        #endregion
    }
}
