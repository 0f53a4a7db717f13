/*
 * Defines one-byte command codes as a byte-backed enum. Every member has an explicit number, so
 * casting a member to byte yields that fixed code, and reordering members leaves the codes
 * unchanged.
 */
namespace telmeren.rLeaf.Serial
{
public enum Command : byte
{
    ON_OFF = 0,
    NEW_TARGETS = 1,
    MANUAL_MOTOR_UP_DOWN = 2,
    POSITIONS = 3,
    AUTO_CONTROL = 4,
    MAX_OFFSET = 7,
    VERSION = 8,
    SAMPLES_SET = 9,
    SAMPLES_GET = 10,
    LAZY_ZONE_SET = 11,
    TARGET_ZONE_SET = 12,
    SETTINGS_GET = 13,
    COLOR_SET = 14,
    LEDFLASH_SET = 15,
    /// <summary>
    /// Sits out of numeric order; its assigned value, not its position, sets its code.
    /// </summary>
    SWITCH_MOTOR_PORTS = 159,
    DEBUG_SET = 16,
    LOWER_RANGE = 17,
    UPPER_RANGE = 18,
    RESET_RANGE = 19,
    FEEDBACK_POSITIONS = 20,
    V_NOMINAL = 21,
    V_INITIAL = 22,
    V_STEP = 23,
    HALL_CALIB = 32,
    HALL_RESET = 33,
    V_SPEED = 34,
    CMD_PWM = 49,
    CMD_SPEED_TARGET = 50,
    CMD_SPEEDCONTROL_ENABLE = 51,
}
}
