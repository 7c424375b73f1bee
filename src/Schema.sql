-- Tables of the program's database. DomainInitializer replaces {ID}, {TEXT}, {DATE}, {FLOAT}
-- and {Q} (identifier quote) with the words of the configured database type. Flags are
-- integers (0/1). "Statistics" is quoted and mixed case; the other names are not quoted.
CREATE TABLE Settings (Id {ID}, Name {TEXT}, Value {TEXT});
CREATE TABLE Administrators (Id {ID}, Name {TEXT});
CREATE TABLE {Q}Statistics{Q} (Id {ID}, Name {TEXT}, Description {TEXT}, HourCountMode INTEGER DEFAULT 0,
    Alias INTEGER DEFAULT 0, isSystem INTEGER DEFAULT 0, PrintPosition INTEGER DEFAULT 0, FixedHours {FLOAT} DEFAULT 0,
    isAskHoursDefaultWO INTEGER DEFAULT 0, Print INTEGER DEFAULT 0, AddToStat INTEGER DEFAULT 0, AddToStatId INTEGER DEFAULT 0,
    Export INTEGER DEFAULT 0, ShowInOverview INTEGER DEFAULT 0, ShowInMenus INTEGER DEFAULT 0);
CREATE TABLE Worktimes (Id {ID}, UserId INTEGER, StatId INTEGER, startDay {DATE}, HandTime {FLOAT},
    WorkObligation {FLOAT}, master INTEGER DEFAULT 0);
CREATE TABLE Users (Id {ID}, Name {TEXT}, Card {TEXT}, CardType INTEGER DEFAULT 0, UseKeypad INTEGER DEFAULT 0,
    MobileCard INTEGER DEFAULT 0, Deleted INTEGER DEFAULT 0, Card3ProKeyStatus INTEGER DEFAULT 0, Card3ProKeyStatusChangedAt {DATE});
CREATE TABLE UserCards (Id {ID}, UserId INTEGER, Card {TEXT}, UseKeypad INTEGER DEFAULT 0, MobileCard INTEGER DEFAULT 0,
    Deleted INTEGER DEFAULT 0, Card3ProKeyStatus INTEGER DEFAULT 0, Card3ProKeyStatusChangedAt {DATE});
CREATE TABLE Traces (Id {ID}, AdminId INTEGER, UserId INTEGER, CallerType INTEGER, ServiceId INTEGER, Action INTEGER,
    ObjectType {TEXT}, ObjectId INTEGER, Message {TEXT}, TraceTime {DATE});
CREATE TABLE Communications (Id {ID}, Name {TEXT}, Type INTEGER);
CREATE TABLE CommunicationParameters (Id {ID}, Parent INTEGER, Keyword {TEXT}, Value {TEXT});
CREATE TABLE Controllers (Id {ID}, Name {TEXT}, Type INTEGER, Parent INTEGER);
CREATE TABLE ControllerParameters (Id {ID}, Parent INTEGER, Keyword {TEXT}, Value {TEXT});
CREATE TABLE Readers (Id {ID}, Name {TEXT}, Type INTEGER, Parent INTEGER, ReaderNumber INTEGER, isTimeAttendance INTEGER DEFAULT 0,
    ConnectedPlaceId INTEGER DEFAULT 0);
CREATE TABLE ReaderParameters (Id {ID}, Parent INTEGER, Keyword {TEXT}, Value {TEXT});
CREATE TABLE Places (Id {ID}, Name {TEXT}, Type INTEGER, Parent INTEGER, ConnectedReader INTEGER DEFAULT 0);
CREATE TABLE AccessGroups (Id {ID}, Name {TEXT});
CREATE TABLE Accesses (Id {ID}, AccessGroup INTEGER, PlaceId INTEGER, TimetableId INTEGER, Action INTEGER);
CREATE TABLE Translations (Id {ID}, Keyword {TEXT}, Language {TEXT}, Translation {TEXT});
INSERT INTO Administrators (Name) VALUES ('admin');
