/*
 * A read-write flag on a form that says whether the application should close.
 */
namespace BeldaLia.Alarm3.Core.Update
{
    public interface IUpdatableForm
    {
        bool ShouldCloseApplication { get; set; }
    }
}
