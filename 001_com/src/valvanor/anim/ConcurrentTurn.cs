namespace valvanor.anim
{
    /// <summary>
    /// Steps played together: it ends when all of them have ended, or with WaitForAll(false) when
    /// the first one has.
    /// </summary>
    public class ConcurrentTurn : Sequence
    {
        public ConcurrentTurn(params SeqTurn[] turns)
        {
            foreach (SeqTurn t in turns)
            {
                AddConcurrent(t);
            }
        }
    }
}
