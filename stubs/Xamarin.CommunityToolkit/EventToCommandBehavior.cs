// Stand-in for Xamarin.CommunityToolkit (not served here): EventToCommandBehavior runs Command
// (with the event's args) each time the attached view raises the event named by EventName; the work is
// the same as Prism's behaviour of that name (stubs/Prism), so it hands on to it.
namespace Xamarin.CommunityToolkit.Behaviors
{
    public class EventToCommandBehavior : Prism.Behaviors.EventToCommandBehavior
    {
    }
}
