namespace QuadaNor
{
    /// <summary>
    /// The arrow icon of a changed row, used as its image index: the left pane copies to the
    /// right (0), the right pane copies to the left (1), -1 shows no arrow.
    /// </summary>
    public enum ArrowTo
    {
        ToRight = 0,
        ToLeft = 1,
        None = -1
    }
}
