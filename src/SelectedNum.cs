/// <summary>
/// Holds two numbers. a and b are set true once numA and numB have been given.
/// </summary>
public class SelectedNum
{
    private int numA;
    private int numB;
    public bool a;
    public bool b;
    public SelectedNum()
    {
        a = b = false;
    }
    public void setNumA(int num)
    {
        numA = num;
        a = true;
    }
    public void setNumB(int num)
    {
        numB = num;
        b = true;
    }
    public int getNumA()
    {
        return numA;
    }
    public int getNumB()
    {
        return numB;
    }
}
