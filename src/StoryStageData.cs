/*
 * Keeps a stage's fixed list index and a completion flag that starts false and can be changed.
 */
using EVTELIX.Network.Thrift.Model;

public class StoryStageData
{
  protected int listIndex;
  protected bool isCompleted = false;


  public StoryStageData (int idx)
  {
    listIndex = idx;
  }

  public int ListIndex
  {
    get{ return listIndex; }
  }

  public bool IsCompleted
  {
    get { return this.isCompleted; }
    set { this.isCompleted = value; }
  }
}
