-- Local database of AppClient, made from this script when AppClient.db is missing.
-- speakset: crossover for each speaker code of the position menu (hbp/lbp bypass, hp/lp Fc,
-- hs/ls filter type as an index into the HPF Type fixedval list).
-- defparam: default parameters per product; defvalue is a comma list by channel (by band for PEQ Fc).
CREATE TABLE speakset (proid INTEGER, spk INTEGER, hbp INTEGER, hp INTEGER, hs INTEGER, lbp INTEGER, lp INTEGER, ls INTEGER);
INSERT INTO speakset VALUES (11, 0, 1, 20, 1, 1, 20000, 1);
INSERT INTO speakset VALUES (11, 1, 1, 20, 3, 0, 500, 3);
INSERT INTO speakset VALUES (11, 2, 0, 500, 3, 0, 5000, 3);
INSERT INTO speakset VALUES (11, 3, 0, 80, 3, 0, 500, 3);
INSERT INTO speakset VALUES (11, 4, 0, 5000, 3, 1, 20000, 3);
INSERT INTO speakset VALUES (11, 6, 0, 2000, 3, 1, 20000, 3);
INSERT INTO speakset VALUES (11, 7, 0, 80, 1, 1, 20000, 1);
INSERT INTO speakset VALUES (11, 8, 1, 20, 3, 0, 80, 3);
CREATE TABLE defparam (proid INTEGER, module TEXT, chntype TEXT, parmname TEXT, defvalue TEXT, fixedval TEXT);
INSERT INTO defparam VALUES (11, 'GAIN', 'Out', 'Value', '0', '');
INSERT INTO defparam VALUES (11, 'GAIN', 'Out', 'Mute', '0', '');
INSERT INTO defparam VALUES (11, 'GAIN', 'Out', 'Phase', '0', '');
INSERT INTO defparam VALUES (11, 'MCUGAIN', 'Main', 'Value', '0', '');
INSERT INTO defparam VALUES (11, 'MCUGAIN', 'Main', 'Mute', '0', '');
INSERT INTO defparam VALUES (11, 'MCUGAIN', 'Main', 'Phase', '0', '');
INSERT INTO defparam VALUES (11, 'HPF', 'Out', 'Type', '3,3,3,3,1,1,3,3', 'ButterWorth_6dB/Oct,ButterWorth_12dB/Oct,ButterWorth_18dB/Oct,ButterWorth_24dB/Oct,Bessel_12dB/Oct,Bessel_18dB/Oct,Bessel_24dB/Oct,Linkwitz_12dB/Oct,Linkwitz_24dB/Oct|01,02,03,04,12,13,14,22,24');
INSERT INTO defparam VALUES (11, 'HPF', 'Out', 'Bypass', '0,0,1,1,0,0,1,1', '');
INSERT INTO defparam VALUES (11, 'HPF', 'Out', 'Fc', '5000,5000,20,20,80,80,20,20', '');
INSERT INTO defparam VALUES (11, 'LPF', 'Out', 'Type', '3,3,3,3,1,1,3,3', '');
INSERT INTO defparam VALUES (11, 'LPF', 'Out', 'Bypass', '1,1,0,0,1,1,0,0', '');
INSERT INTO defparam VALUES (11, 'LPF', 'Out', 'Fc', '20000,20000,500,500,20000,20000,80,80', '');
INSERT INTO defparam VALUES (11, 'PEQ', 'Out', 'Fc', '20,25,32,40,50,63,80,100,125,160,200,250,315,400,500,630,800,1000,1250,1600,2000,2500,3150,4000,5000,6300,8000,10000,12500,16000,20000', '');
INSERT INTO defparam VALUES (11, 'PEQ', 'Out', 'Gain', '0', '');
INSERT INTO defparam VALUES (11, 'PEQ', 'Out', 'Q', '4.32', '');
INSERT INTO defparam VALUES (11, 'PEQ', 'Out', 'Type', '0', '');
INSERT INTO defparam VALUES (11, 'PEQ', 'Out', 'Bypass', '0', '');
INSERT INTO defparam VALUES (11, 'OUTMODE', 'Out', 'Site', '0,0,0,0,1,1,3,3', '');
INSERT INTO defparam VALUES (11, 'OUTMODE', 'Out', 'Side', '1,2,1,2,1,2,1,2', '');
INSERT INTO defparam VALUES (11, 'OUTMODE', 'Out', 'Speaker', '4,4,1,1,7,7,8,8', '');
INSERT INTO defparam VALUES (11, 'NOISEGATE', 'In', 'Thrd', '-90', '');
INSERT INTO defparam VALUES (11, 'BOOSTER', 'Main', 'Value', '0', '');
INSERT INTO defparam VALUES (11, 'AUXMODE', 'Main', 'Mode', '0', '');
