/// <summary>
/// Holds one record: its id, imageId, nameId, inCh and trId, a main text, and texts for the left
/// and right choices. For each side it also holds four integers, money, army, people and science,
/// plus a next id: the l-prefixed fields for the left choice and the r-prefixed ones for the right.
/// The constructor copies every argument into the field of the same name.
/// </summary>
public struct Info
{
    public int id;
    public int imageId;
    public int nameId;
    public int inCh;
    public int trId;
    public string mainText;
    public string lChText;
    public string rChText;
    public int lMoney;
    public int lArmy;
    public int lPeople;
    public int lScience;
    public int lNextId;
    public int rMoney;
    public int rArmy;
    public int rPeople;
    public int rScience;
    public int rNextId;

    public Info (int id, int imageId, int nameId, int inCh, int trId, string mainText, string lChText, string rChText, int lMoney, int lArmy, int lPeople, int lScience, int lNextId, int rMoney, int rArmy, int rPeople, int rScience, int rNextId)
    {
        this.id = id;
        this.imageId = imageId;
        this.nameId = nameId;
        this.inCh = inCh;
        this.trId = trId;
        this.mainText = mainText;
        this.lChText = lChText;
        this.rChText = rChText;
        this.lMoney = lMoney;
        this.lArmy = lArmy;
        this.lPeople = lPeople;
        this.lScience = lScience;
        this.lNextId = lNextId;
        this.rMoney = rMoney;
        this.rArmy = rArmy;
        this.rPeople = rPeople;
        this.rScience = rScience;
        this.rNextId = rNextId;
    }
}
