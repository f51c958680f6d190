/// <summary>
/// Holds two numbers. a is set true once numA has been given.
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
        b = false;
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
