/// <summary>
/// A player row of the controller room (RoomC): the same row as the room's.
/// </summary>
public class PlayerSlotC : PlayerSlot {
}
