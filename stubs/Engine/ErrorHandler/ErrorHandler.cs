// Stand-in for the engine's error reporter: it reports nothing; the processor's log events carry the errors.
namespace EvviRex.ErrorHandler
{
    public class ErrorHandler
    {
    }
}
