/*
 * Holds the leaderboard and achievement ID strings for Google Play Games; metros passes the
 * leaderboard ID and four of the achievement IDs to Social.ReportScore and Social.ReportProgress.
 */
namespace FishnBirds
{
    public static class GPGSIds
    {
        public const string leaderboard_ranking = "LEADERBOARD_RANKING_ID";
        public const string achievement_hardcore_gamer = "ACHIEVEMENT_HARDCORE_GAMER_ID";
        public const string achievement_all_pets = "ACHIEVEMENT_ALL_PETS_ID";
        public const string achievement_first_pet = "ACHIEVEMENT_FIRST_PET_ID";
        public const string achievement_really_hardcore_gamer = "ACHIEVEMENT_REALLY_HARDCORE_GAMER_ID";
        public const string achievement_cash_and_more_cash = "ACHIEVEMENT_CASH_AND_MORE_CASH_ID";
        public const string achievement_1000_metres = "ACHIEVEMENT_1000_METRES_ID";
    }
}
