/// <summary>
/// Treats a null instance as expired; otherwise checks its expiry time.
/// </summary>
public static class MsgDevanEx {
    public static bool HasExpired(this MsgDevan devan) {
        return devan == null || LocalTime.IsOver(devan.Expires_in);
    }
}
