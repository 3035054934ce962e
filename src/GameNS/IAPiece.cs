/*
 * Plain piece record: owner, type, column, row, dead and double-step flags.
 */
namespace GameNS
{
  public class IAPiece
  {
    public ChessPlayer player;
    public string type = string.Empty;
    public int column;
    public int row;
    public bool dead;
    public bool lastMoveDoubleOpenPawn;

    public IAPiece()
    {

    }
  }
}
