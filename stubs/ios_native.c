/* Stand-in for the iOS player's native side: the entry points that src/ imports from
   "__Internal", with the signatures src/ declares. Nothing reaches the SDK; each prints
   "ios: <entry point>(<argument>)" and flushes, so its line keeps its place among the player's. */
#include <stdio.h>

static void say(const char *entry, const char *argument)
{
    printf("ios: %s(%s)\n", entry, argument);
    fflush(stdout);
}

#define STRING_ENTRY(name) void name(const char *paramJson) { say(#name, paramJson); }

STRING_ENTRY(SetGameShortName_iOS)
STRING_ENTRY(SetGameCode_iOS)
STRING_ENTRY(MPSCustomerCreate_iOS)
STRING_ENTRY(MPSCustomerUpdate_iOS)
STRING_ENTRY(MPSAppStart_iOS)
STRING_ENTRY(MPSAppEnd_iOS)
STRING_ENTRY(MPSCharacterInfoCreate_iOS)
STRING_ENTRY(MPSCharacterInfoErase_iOS)
STRING_ENTRY(MPSCharacterInfoUpdate_iOS)
STRING_ENTRY(MPSItemGet_iOS)
STRING_ENTRY(MPSItemDump_iOS)
STRING_ENTRY(MPSSkillGet_iOS)
STRING_ENTRY(MPSSkillDump_iOS)
STRING_ENTRY(MPSSkillUpdate_iOS)
STRING_ENTRY(MPSChapter_iOS)
STRING_ENTRY(MPSPayCharge_iOS)
STRING_ENTRY(MPSPayUse_iOS)
STRING_ENTRY(MPSMessage_iOS)
STRING_ENTRY(MPSCommunity_iOS)
STRING_ENTRY(MPSInGameNavi_iOS)
STRING_ENTRY(MPSCSPage_iOS)
STRING_ENTRY(MPSEventPageAuto_iOS)
STRING_ENTRY(MPSEventPageClick_iOS)
STRING_ENTRY(SendLog)

void SetGamePlayMode_iOS(int playMode)
{
    char argument[16];
    snprintf(argument, sizeof argument, "%d", playMode);
    say("SetGamePlayMode_iOS", argument);
}

void MPSAppInstall_iOS(void) { say("MPSAppInstall_iOS", ""); }

void MPSMessageSetToken_iOS(void) { say("MPSMessageSetToken_iOS", ""); }
