/*
 * Holds the achievement key read from ACHIEVEMENT_SECRET_KEY, null when unset, and it can be
 * overwritten.
 */
using System;

public static class ServerSecrets
{
    public static string AchievementSecretKey = Environment.GetEnvironmentVariable("ACHIEVEMENT_SECRET_KEY");
}
