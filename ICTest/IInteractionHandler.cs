/*
 * Defines a single-method contract for receiving and handling interaction output.
 */
using System.Security.Permissions;

namespace ICTest
{
    interface IInteractionHandler
    {
        void ProcessInteractionEvent(InteractionOutput output);
    };
}
