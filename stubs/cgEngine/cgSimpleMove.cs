// Stands in for the cgEngine asset's cgSimpleMove: the move the engine hands back, squares 0..63 as cgBoard numbers them.
public class cgSimpleMove
{
    public int from;
    public int to;
}
