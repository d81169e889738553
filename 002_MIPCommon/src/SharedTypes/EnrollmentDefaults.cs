/*
 * Holds a next client code and a default plan ID, both set only in the constructor because their
 * setters are private.
 */
namespace MIPCommon.SharedTypes
{
    using System;

    [Serializable]
    public class EnrollmentDefaults
    {
        public EnrollmentDefaults(string nextClientCode, Guid defaultPlanID)
        {
            NextClientCode = nextClientCode;
            DefaultPlanID = defaultPlanID;
        }

        public string NextClientCode { get; private set; }

        public Guid DefaultPlanID { get; private set; }
    }
}
