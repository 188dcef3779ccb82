/*
 * Delegate signatures for starting a task with a maximum, reporting progress values, and ending
 * it.
 */
namespace BelreTro.Core
{
    public delegate void EndProgressEvent();
    public delegate void ProgressEvent(int value);
    public delegate void StartProgressEvent(string task, int max);
}
