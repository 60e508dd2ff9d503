namespace ICTest
{
    /// <summary>
    /// One interaction event handed to IInteractionHandler.ProcessInteractionEvent.
    /// </summary>
    class InteractionOutput
    {
    }
}
