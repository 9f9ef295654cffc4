/// <summary>
/// Data for an extra human tank; its parts always use Content.C_PART.defaultCode.
/// </summary>
public class AdditionalTank {
    public int team;
    public string username;
    public bool wonLastRound;


    public string partCode { get {return Content.C_PART.defaultCode;}}
}
