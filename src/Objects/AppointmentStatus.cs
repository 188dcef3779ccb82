/*
 * Declares the eight states an appointment can take; Normal is the enum's default value.
 */
namespace BelreTro.Objects
{
    public enum AppointmentStatus { Normal, Waiting, InService, FinishedUnpaid, FinishedPaid, DidNotAttend, Cancelled, Confirmed }
}
