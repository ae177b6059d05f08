-- A few talks: speaker 1 quoted by volume and page (one speech in two parts, with audio), speaker 2 by date.
INSERT INTO TGoyande VALUES (1, 'گوینده اول'), (2, 'گوینده دوم');
INSERT INTO Ttiter VALUES (10, 'سخنرانی در جمع دانشجویان', 10),
    (11, 'بخش نخست: دانش1358/01/12', 10), (12, 'بخش دوم: اخلاق1358/01/12', 10),
    (20, 'دیدار با کارگران', 20), (21, 'کار و کارگر1360/05/01', 20),
    (30, 'پیام نوروزی1368/01/01', 30), (31, 'دیدار با مسئولان1369/03/10', 31);
INSERT INTO Ttext VALUES (1, 'بخش نخست: دانش ***' || char(13, 10) || 'سخن از دانش و دانشگاه'),
    (2, 'بخش دوم: اخلاق ***' || char(13, 10) || 'سخن از اخلاق و کار'),
    (3, 'کار و کارگر ***' || char(13, 10) || 'سخن از کار'),
    (4, 'سال نو و دانش'), (5, 'سخن با مسئولان درباره خدمت');
INSERT INTO TAddressFiles VALUES (1, 'ABCD123x.Dat', '2 MB');
INSERT INTO TMain VALUES (1, 11, 1, 1, '1358/01/12', 1, 12, 12, 0, 60, 1),
    (2, 12, 2, 1, '1358/01/12', 1, 13, 14, NULL, NULL, NULL),
    (3, 21, 3, 1, '1360/05/01', 2, 5, 6, NULL, NULL, NULL),
    (4, 30, 4, 2, '1368/01/01', NULL, NULL, NULL, NULL, NULL, NULL),
    (5, 31, 5, 2, '1369/03/10', NULL, NULL, NULL, NULL, NULL, NULL);
