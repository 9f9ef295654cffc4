/// <summary>
/// Game modes with explicit values one to five, leaving zero unassigned.
/// </summary>
public enum GameType {RANGE=1,MISSION=2,SP=3,MP=4,TM=5}
