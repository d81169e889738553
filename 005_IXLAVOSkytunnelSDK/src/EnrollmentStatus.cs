/*
 * Enrollment states numbered implicitly from zero: NotEnrolled is 0 and NotExist is 5.
 */
namespace IXLAVO.Skytunnel.SDK
{
    public enum EnrollmentStatus
    {
        NotEnrolled,
        EnrolledToCurrentInstance,
        EnrolledToAnotherInstance,
        Blocked,
        ObsoleteFirmware,
        NotExist
    }
}
