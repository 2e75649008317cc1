namespace MESSAGE_COMMUNICATION
{
    /// <summary>
    /// Types of the messages the unit sends on its own after a sniffing or vehicle request.
    /// </summary>
    enum INCOMING_MESSAGE_TYPE
    {
        VEHICLE_TYPE_COMMUNICATION = 416,
        CAN_IDX_COMMUNICATION = 425
    }
}
